using System.Collections.Generic;

/// <summary>
/// A level of the level table (UnitySheetsData.Level); its columns are those of SheetLevel.labels.
/// </summary>
public class DLevel
{
	public enum eVoType
	{
		NULL,
		NONE,
		START,
		STORY,
		EMAIL,
		FINALLEVEL,
		DECAL_SELECT,
		TRIGGER_SPIKES
	}

	public string displayName;
	public string prefabName;
	public string playlist;
	public string consoleFlag;
	public string[] showFlags;
	public int parTotalDeaths;
	public int[] deathRatingTiers;
	public int difficulty;
	public string voiceoverSoundId;
	public eVoType voType;
	public bool skipOnMobile;
	public string cutsceneId;
	public string demoStartVO;
	public string demoEndVO;
	public string demoCutsceneId;

	/// <summary>
	/// The levels whose playlist is inPlaylist, in table order.
	/// </summary>
	public static List<DLevel> GetLevelPlaylist(string inPlaylist)
	{
		List<DLevel> levels = new List<DLevel>();
		foreach (DLevel level in UnitySheetsData.Level)
		{
			if (level.playlist == inPlaylist)
				levels.Add(level);
		}
		return levels;
	}

	/// <summary>
	/// This level's place in its own playlist.
	/// </summary>
	public int GetPlaylistIndex()
	{
		return GetLevelPlaylist(playlist).IndexOf(this);
	}
}
