/// <summary>AppMain's state: the menus, or a game running; none until AppMain's first setState (which returns early when the state is unchanged).</summary>
public enum MAINSTATE
{
	none,
	menu,
	game
}
