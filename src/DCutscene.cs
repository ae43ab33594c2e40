/// <summary>
/// A cutscene of the cutscene table (UnitySheetsData.Cutscene).
/// </summary>
public class DCutscene
{
	public string id;
	public string voiceoverSoundId;
	public bool includeSideBar;
	public string part1Title;
	public float part1Duration;
	public string part1Column1;
	public string part1Column2;
	public float[] part1TimeGap;
	public string part2Title;
	public float part2Duration;
	public string part2Column1;
	public string part2Column2;
	public float[] part2TimeGap;
}
