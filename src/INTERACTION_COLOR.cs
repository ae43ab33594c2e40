/// <summary>The robots' colours; the names are part of saved user-data keys.</summary>
public enum INTERACTION_COLOR
{
	red,
	blue,
	yellow,
	green,
	any
}
