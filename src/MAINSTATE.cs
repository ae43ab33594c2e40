/// <summary>AppMain's state: the menus, or a game running.</summary>
public enum MAINSTATE
{
	menu,
	game
}
