/// <summary>A player roster slot: no controller, controller connected, user signed in, joined the game.</summary>
public enum RosterItemState
{
	Disconnected,
	Connected,
	SignedIn,
	Joined
}
