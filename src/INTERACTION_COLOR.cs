// Member names are part of saved-data keys ("decalChoice_" + colour).
public enum INTERACTION_COLOR
{
	red,
	blue,
	green,
	yellow,
	any
}
