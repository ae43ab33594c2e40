/// <summary>
/// A room of the game. Early declaration (issue 6): only what DSAssets reads; the engine's issue
/// writes the room.
/// </summary>
public class GE_DeathRoom : MGBaseObject
{
	public bool includeInBuild = true;
	public string roomTag = string.Empty;
}
