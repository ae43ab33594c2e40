// No caller names a scope yet.
public enum LeaderboardScope
{
}
