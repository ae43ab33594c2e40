/// <summary>How a session ended.</summary>
public enum GAMEOVER_TYPE
{
}
