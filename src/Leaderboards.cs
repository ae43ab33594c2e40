/// <summary>The game's leaderboards (none are defined yet).</summary>
public enum Leaderboards
{
}
