/// <summary>The state of the menu screens' animated bar.</summary>
public enum BAR_STATE
{
	intro,
	rest,
	moveUp,
	moveDown,
	outro
}
