/// <summary>
/// An item of the intro copy table (UnitySheetsData.IntroCopy).
/// </summary>
public class DIntroCopy
{
	public string item;
	public string copy1;
	public string copy2;
	public float[] timeGap;
}
