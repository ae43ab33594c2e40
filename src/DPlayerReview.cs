/// <summary>
/// The lab report's verdicts: a robot's rating is how many of the level's death rating tiers its
/// deaths in the room reached (0 best).
/// </summary>
public class DPlayerReview
{
	public static readonly string[] verdicts = new string[] { "EXEMPLARY", "SATISFACTORY", "CONCERNING", "UNACCEPTABLE" };

	/// <summary>
	/// For tiers { 3, 6, 9 }: 0 to 2 deaths rate 0, 3 to 5 rate 1, 6 to 8 rate 2, 9 or more rate 3.
	/// </summary>
	public static int GetRating(int inDeaths, int[] inTiers)
	{
		int rating = 0;
		foreach (int tier in inTiers)
		{
			if (inDeaths >= tier)
			{
				rating++;
			}
		}
		return rating;
	}

	/// <summary>
	/// inRatings holds a rating per colour (INTERACTION_COLOR order); the result is the red and blue
	/// verdicts.
	/// </summary>
	public static string[] GetDisplayStrings(int[] inRatings)
	{
		return new string[] { GetVerdict(inRatings[(int)INTERACTION_COLOR.red]), GetVerdict(inRatings[(int)INTERACTION_COLOR.blue]) };
	}

	static string GetVerdict(int inRating)
	{
		return verdicts[inRating < verdicts.Length ? inRating : verdicts.Length - 1];
	}
}
