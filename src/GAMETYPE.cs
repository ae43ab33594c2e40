/// <summary>The game types: the two-player story and the four-player party levels.</summary>
public enum GAMETYPE
{
	twoP,
	fourP
}
