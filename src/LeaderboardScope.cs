/// <summary>Whose scores a leaderboard shows.</summary>
public enum LeaderboardScope
{
}
