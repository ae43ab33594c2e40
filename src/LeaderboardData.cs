/*
 * Holds one leaderboard's id, its direction and the cached best score. The constructor seeds the
 * score with the worst possible value for that direction, so SubmitScore's comparison always
 * accepts the first real score. SetScore itself stores any value without comparing.
 */
using UnityEngine;

public class LeaderboardData
{

    public LeaderboardData(string ID, bool positiveIsBetter)
    {
        this.ID = ID;
        this.positiveIsBetter = positiveIsBetter;
        this.score = (positiveIsBetter ? int.MinValue : int.MaxValue);
    }

	public string ID { get; private set; }
	public int score { get; private set; }
	public bool positiveIsBetter { get; private set; }

    public void SetScore(int newScore)
    {
        score = newScore;
    }
}
