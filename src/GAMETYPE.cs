public enum GAMETYPE
{
	twoP,
	fourP
}
