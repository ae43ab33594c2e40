/// <summary>
/// A row of the credits table (UnitySheetsData.Credits). An Image row names its sprite in name (good
/// ending) or quote (bad ending); a Licence row whose name is "red" is shown in red.
/// </summary>
public class DCredits
{
	public enum eCreditType
	{
		Credit,
		Image,
		Licence
	}

	public string id;
	public eCreditType creditType;
	public bool endGameCreditsOnly;
	public string role;
	public string name;
	public string quote;
	public string platformExclusive;
}
