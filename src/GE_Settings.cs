/*
 * Stores per-player progress, settings and counters as named values through UserDataManager, and
 * reports achievement progress to CALVAVEX_ScoresAndAchievements. Settings read the primary user,
 * while level, death and streak updates go to each user that GetPlayingUsers picks for the game
 * type. Keys are built by joining a prefix with a level name or colour, so readers and writers
 * must build them the same way. A session death count lives in a static field that resetSession
 * clears.
 */
using UnityEngine;
using System.Collections.Generic;

public class GE_Settings
{
	static int _sessionDeaths = 0;
	public static void resetSession(){_sessionDeaths = 0;}

	public static int deathsInSession{get{return _sessionDeaths;}}
	public static int totalDeaths{
		get
		{ 	
			return UserDataManager.PrimaryUser.GetInt("totalDeaths", 0);
		}
	}

	public static float narrationVol
	{
		get	{ return UserDataManager.PrimaryUser.GetFloat("narrationVol", 1.0f); }
		set	{ UserDataManager.PrimaryUser.SetFloat("narrationVol", value); }
	}

	public static bool DS4SFX
	{
		get
		{
			int val = UserDataManager.PrimaryUser.GetInt("ds4SFX", 1);
			return val == 0? false:true;
		}
	}
	
	public static bool controllerVibration
	{
		get
		{			
			// With no primary user, vibration defaults to on and subtitles (below) default to off;
			// any stored value other than 0 counts as true.
			if(UserDataManager.PrimaryUser == null)
			{
				return true;
			}
			int val = UserDataManager.PrimaryUser.GetInt("controllerVibration", 1);
			return val == 0? false:true;
		}		
	}

	public static bool subtitlesEnabled
	{
		get
		{
			if(UserDataManager.PrimaryUser == null)
			{
				return false;
			}

			int val = UserDataManager.PrimaryUser.GetInt("subtitles", 0);
			return val == 0? false:true;
		}
	}
		
	public static void setDecalChoice(INTERACTION_COLOR inColor, int val)
	{
		UserDataManager.PrimaryUser.SetInt("decalChoice_" + inColor, val);
	}
	public static int getDecalChoice(INTERACTION_COLOR inColor)
	{
		// Returns -1 both when there is no primary user and when no choice was saved for that
		// colour, so callers cannot tell the two apart.
		return UserDataManager.PrimaryUser == null? -1: UserDataManager.PrimaryUser.GetInt("decalChoice_" + inColor, -1);
	}

	/// <summary>
	/// For each playing user, counts a first completion, credits story achievements once per level,
	/// stores the time and records the playlist index through Maximum mode.
	/// </summary>
	public static void setLevelTime(DLevel level, int inTime, GAMETYPE gameType)
	{
		List<int> playingUsers = GetPlayingUsers(gameType);

		foreach(int userId in playingUsers)
		{
			// A stored time of 0 means the level was not completed before, so only the first
			// positive time raises a completion counter; the playlist name picks which counter,
			// and any name other than twoP or fourP goes to the vault count.
			if(inTime>0 && getLevelTime(level.prefabName, userId) == 0)
			{
				if(level.playlist == "twoP")
				{
					addLevelCompleteStory(userId);
				}
				else if(level.playlist == "fourP")
				{
					addLevelCompleteParty(userId);
				}
				else
				{
					addLevelCompleteVault(userId);
				}
			}

        	// Achievement calls for story mode levels
			if (level.playlist == "twoP" && SA_Singleton<GooglePlayConnection>.Instance.IsConnected && UserDataManager.GetInt(userId, "addedToAchievementsStoryLevel_" + level.prefabName, 0) != 1)
            {
                // The per-level flag written below makes this block run once per user and level.
                // The count is read after the completion counter above may have risen, so a user's
                // first story level already reads 1 here and unlocks story_1.
                int userLevelsComplete = UserDataManager.GetInt(userId, "levelsCompleteStory", 0);
                if (userLevelsComplete >= 1)
                {
                    CALVAVEX_ScoresAndAchievements.UnlockAchievement(UnitySheetsData.Achievement.story_1);
                }

                CALVAVEX_ScoresAndAchievements.IncrementAchievement(UnitySheetsData.Achievement.story_10, 1);
                CALVAVEX_ScoresAndAchievements.IncrementAchievement(UnitySheetsData.Achievement.story_20, 1);
                CALVAVEX_ScoresAndAchievements.IncrementAchievement(UnitySheetsData.Achievement.story_40, 1);
                CALVAVEX_ScoresAndAchievements.IncrementAchievement(UnitySheetsData.Achievement.story_60, 1);
                CALVAVEX_ScoresAndAchievements.IncrementAchievement(UnitySheetsData.Achievement.complete_story, 1);
                UserDataManager.SetInt(userId, "addedToAchievementsStoryLevel_" + level.prefabName, 1, ValueSetMode.Overwrite);
            }

			// A stored time of 0 or less is replaced outright rather than compared through Minimum
			// mode; a positive stored time is written back through Minimum mode.
			if(getLevelTime(level.prefabName, userId) <=0)
			{
				UserDataManager.SetInt(userId, "levelTime_" + level.prefabName, inTime, ValueSetMode.Overwrite);
			}
			else
			{
				UserDataManager.SetInt(userId, "levelTime_" + level.prefabName, inTime, ValueSetMode.Minimum);
			}
			UserDataManager.SetInt(userId,  "playListHighestLevelCompleted_" + level.playlist, level.GetPlaylistIndex(), ValueSetMode.Maximum);
		}
	}
	public static int getLevelTime(string inLevelName, int userId)
	{
		return UserDataManager.GetInt(userId, "levelTime_" + inLevelName, 0);
	}
	/// <summary>
	/// Scans the playlist in order and returns the index of the first level with no stored time;
	/// for example, times at indexes 0 and 1 but not 2 give 2. If every level has a time it returns
	/// the last index, and an empty playlist gives -1.
	/// </summary>
	public static int GetFurthestLevelCompleted(string playlist, int userId)
	{
		List<DLevel> playList = DLevel.GetLevelPlaylist(playlist);
		
		for(int i = 0; i < playList.Count; ++i)
		{
			if(getLevelTime(playList[i].prefabName, userId) == 0)
			{
				return i;
			}
		}
		return playList.Count-1;
	}
	

	public static void setNumDeaths(string inLevelName, INTERACTION_COLOR inColor, GAMETYPE gameType, int inNumDeaths)
	{
		List<int> playingUsers = GetPlayingUsers(GE_Engine.instance.currentGameType);

		foreach(int userId in playingUsers)
		{
			UserDataManager.SetInt(userId, "levelTime_" + inLevelName + "_" + inColor, inNumDeaths, ValueSetMode.Overwrite);
		}
	}

	public static int getNumDeaths(string inLevelName, INTERACTION_COLOR inColor, int userId)
	{
		return UserDataManager.GetInt(userId, "levelTime_" + inLevelName + "_" + inColor, 0);
	}

	/// <summary>
	/// Playing users come from the engine's current game type, while the story or party tally
	/// follows the gameType argument; any other game type changes only the total.
	/// </summary>
	public static void addDeathsTotal(GAMETYPE gameType, int userId)
	{
		List<int> playingUsers = GetPlayingUsers(GE_Engine.instance.currentGameType);

		foreach(int playingUserId in playingUsers)
		{			
			int totalDeaths = UserDataManager.GetInt(playingUserId, "totalDeaths", 0);
			totalDeaths++;
			
			
			UserDataManager.SetInt(playingUserId, "totalDeaths", totalDeaths,  ValueSetMode.Overwrite);

			switch(gameType)
			{				
				case GAMETYPE.twoP:
					addDeathsStory(playingUserId);
					break;
				case GAMETYPE.fourP:
					addDeathsParty(playingUserId);
					break;
			}
		}
		// The session counter and the death achievements rise once per call, not once per player.
			CALVAVEX_ScoresAndAchievements.IncrementAchievement(UnitySheetsData.Achievement.deaths_10, 1);
			CALVAVEX_ScoresAndAchievements.IncrementAchievement(UnitySheetsData.Achievement.deaths_100, 1);
			CALVAVEX_ScoresAndAchievements.IncrementAchievement(UnitySheetsData.Achievement.deaths_250, 1);
			CALVAVEX_ScoresAndAchievements.IncrementAchievement(UnitySheetsData.Achievement.deaths_999, 1);
		_sessionDeaths++;
	}

	public static void addDeathsStory(int userId)
	{
		int storyDeaths = UserDataManager.GetInt(userId, "deathsStory", 0);
		storyDeaths++;
		UserDataManager.SetInt(userId, "deathsStory", storyDeaths, ValueSetMode.Overwrite);
	}

	public static void addDeathsParty(int userId)
	{
		int partyDeaths = UserDataManager.GetInt(userId, "deathsParty", 0);
		partyDeaths++;
		UserDataManager.SetInt(userId, "deathsParty", partyDeaths, ValueSetMode.Overwrite);
	}

	public static void addLevelCompleteStory(int userId)
	{
		// Does nothing unless the engine's current level list is twoP, so a story level completed
		// while another list is current adds no story count.
		if(GE_Engine.CurrentLevelList != "twoP")
		{
			return;
		}

		int levels = UserDataManager.GetInt(userId, "levelsCompleteStory", 0);
		levels++;
		UserDataManager.SetInt(userId, "levelsCompleteStory", levels, ValueSetMode.Overwrite);
		Debug.Log("ADD LEVEL COMPLETE STORY: " + levels);
	}

	public static void addLevelCompleteParty(int userId)
	{
		if(GE_Engine.CurrentLevelList != "fourP")
		{
			return;
		}
		int levels = UserDataManager.GetInt(userId, "levelsCompleteParty", 0);
		levels++;
		UserDataManager.SetInt(userId, "levelsCompleteParty", levels, ValueSetMode.Overwrite);

		Debug.Log("ADD LEVEL COMPLETE PARTY: " + levels);

        // The checks run on every completion, so unlock calls repeat once a threshold is passed;
        // at 10 levels, both party_1 and party_10 are unlocked.
        if (levels >= 1)
        {
            CALVAVEX_ScoresAndAchievements.UnlockAchievement(UnitySheetsData.Achievement.party_1);
        }

        if (levels >= 10)
        {
            CALVAVEX_ScoresAndAchievements.UnlockAchievement(UnitySheetsData.Achievement.party_10);
        }

        if (levels >= 40)
        {
            CALVAVEX_ScoresAndAchievements.UnlockAchievement(UnitySheetsData.Achievement.complete_party);
        }
    }

	public static void addLevelCompleteVault(int userId)
	{
		int levels = UserDataManager.GetInt(userId, "levelsCompleteVault", 0);
		levels++;
		UserDataManager.SetInt(userId, "levelsCompleteVault", levels, ValueSetMode.Overwrite);
		Debug.Log("ADD LEVEL COMPLETE VAULT: " + levels);
	}

	public static void IncrementPerfectLevels(string levelName)
	{
		List<int> playingUsers = GetPlayingUsers(GE_Engine.instance.currentGameType);

		foreach(int userId in playingUsers)
		{
			// The streak string holds names wrapped in separators; for example, after levels A and
			// B it is |A||B|. streakLength counts the accepted entries.
			string streakLevelNames = UserDataManager.GetString( userId, "perfectStreakLevels", string.Empty);
			int streakLength = UserDataManager.GetInt(userId, "perfectLevelStreak", 0);

			// A level already in the streak string does not count again unless the streak is 0.
			// Each name is stored between separators, so one level name inside another does not match.
			if(!streakLevelNames.Contains("|" + levelName + "|") || streakLength == 0)
			{				
			    // At a streak of 0, the existing string is kept and the name is appended even if
			    // it is already present.
			    streakLength++;				
				UserDataManager.SetString(userId, "perfectStreakLevels", streakLevelNames + "|" + levelName + "|");

			    UserDataManager.SetInt(userId, "perfectLevelStreak", streakLength, ValueSetMode.Overwrite);

                // Each threshold is tested on its own, so a streak of 6 unlocks perfect_6 and
                // perfect_3 together, and later calls repeat those unlocks.
                if (streakLength >= 9)
                {
                    CALVAVEX_ScoresAndAchievements.UnlockAchievement(UnitySheetsData.Achievement.perfect_9);
                }

                if (streakLength >= 6)
                {
                    CALVAVEX_ScoresAndAchievements.UnlockAchievement(UnitySheetsData.Achievement.perfect_6);
                }

                if (streakLength >= 3)
                {
                    CALVAVEX_ScoresAndAchievements.UnlockAchievement(UnitySheetsData.Achievement.perfect_3);
                }
            }			
		}
	}

	public static void ResetPerfectLevelStreaks()
	{
		Debug.Log("RESETTING PERFECT LEVEL STREAK");
		List<int> playingUsers = GetPlayingUsers(GE_Engine.instance.currentGameType);

		foreach(int userId in playingUsers)
		{
			ResetPerfectLevelStreakForUser(userId);			
		}
	}

	public static void ResetPerfectLevelStreakForUser(int userId)
	{
        Debug.Log("RESETTING PERFECT LEVEL STREAK FOR USER " + userId);
		// Both the name list and the count are cleared, so the next perfect level starts a new
		// streak at 1 with no names to match against.
		UserDataManager.SetString( userId, "perfectStreakLevels", string.Empty);
	    UserDataManager.SetInt(userId, "perfectLevelStreak", 0, ValueSetMode.Overwrite);
	}

	public static List<int> GetPlayingUsers(GAMETYPE gametype)
	{	
		List<int> active_ids = UserDataManager.GetActiveUserIds();
		List<int> playingUsers = new List<int>();

		// Keeps the active user order: twoP takes the first two ids, so [5, 8, 9] gives [5, 8],
		// and fourP takes them all. Any other game type gives an empty list, so callers then
		// update nobody.
		for(int i = 0; i < active_ids.Count; ++i)
		{
			if(gametype == GAMETYPE.twoP && i <= 1)
			{
				playingUsers.Add(active_ids[i]);
			}
			else if(gametype == GAMETYPE.fourP)
			{
				playingUsers.Add(active_ids[i]);
			}

		}
		return playingUsers;
	}

	public static float GetGameProgress(int userId)
	{
		UserData userToCheck = UserDataManager.GetUser(userId);
		// Adds story and party completion counts and scales them against 120, so 30 levels give
		// 25; vault completions are not counted.
		int totalLevels = userToCheck.GetInt("levelsCompleteStory", 0) + userToCheck.GetInt("levelsCompleteParty", 0);

		Debug.Log("LEVELS COMPLETED: " + totalLevels + " / " + 120);

		return ((float)totalLevels / 120f) * 100;
	}
}
