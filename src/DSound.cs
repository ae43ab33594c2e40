/// <summary>
/// A sound of the sound table (UnitySheetsData.Sound); its columns are those of SheetSound.labels.
/// </summary>
public class DSound
{
	public string id;
	public bool isVO;
	public float volume;
	public bool playOnController;
	public bool stopIfVoicePlaying;
	public string[] files;
	public string[] alternateFiles;
	public bool nonRepeatPlay;
	public bool refillPool;
}
