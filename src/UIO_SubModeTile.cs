/// <summary>
/// Scene object whose only added data is a GAMETYPE value.
/// </summary>
public class UIO_SubModeTile : MGBaseObject
{
    public GAMETYPE gameType;
}
