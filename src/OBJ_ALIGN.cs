/// <summary>How MGUIScreenBase.align places an object beside another.</summary>
public enum OBJ_ALIGN
{
	left
}
