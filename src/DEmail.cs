/// <summary>
/// An email of the email table (UnitySheetsData.Email); subject, sender and body are copy ids.
/// </summary>
public class DEmail
{
	public string id;
	public string subject;
	public string sender;
	public string date;
	public string body;
	public string soundId;
	public float duration;
	public string specialBuildFlag;
}
