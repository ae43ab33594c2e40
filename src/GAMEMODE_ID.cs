/// <summary>The four-player modes: two teams against each other, or all together.</summary>
public enum GAMEMODE_ID
{
	DUAL,
	CO_OP
}
