// The game defines no leaderboards (LeaderboardManager keeps none).
public enum Leaderboards
{
}
