/*
 * Checks the per-user saved data, level records, death counts and achievements kept through
 * UserDataManager, GE_Settings and CALVAVEX_ScoresAndAchievements. Each test calls setUp first,
 * then loads one or more user slots with LoadUserData before it reads or writes anything.
 * Achievement checks go through googleAchievement, which reads the records GooglePlayManager
 * holds, so a null result shows an unlock never reached it.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class SavedDataTests : TestWorld
{
	// A clean world, a fresh data folder, one engine playing twoP, the front signed in.
	static void setUp(bool signIn = true)
	{
		// Every test that uses setUp shares this fixed folder, so the delete below keeps one test
		// from reading files another test saved.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "savedDataTests");
		if (Directory.Exists(Application.persistentDataPath))
		{
			Directory.Delete(Application.persistentDataPath, true);
		}
		GE_Settings.resetSession();
		// The engine object is created after the reset; CurrentLevelList names the playlist that
		// the story records below use.
		new GameObject("engine").AddComponent<GE_Engine>().currentGameType = GAMETYPE.twoP;
		GE_Engine.CurrentLevelList = "twoP";
		// A null account leaves the session signed out, and Init is skipped then;
		// FrontOverGooglePlay relies on this to connect later itself.
		GooglePlayConnection.localAccount = signIn ? "tester" : null;
		if (signIn)
		{
			CALVAVEX_ScoresAndAchievements.Init();
		}
	}

	static GPAchievement googleAchievement(string id)
	{
		// List.Find returns null when no record has that id, which the tests use to show an
		// achievement was never sent.
		return GooglePlayManager.Instance.Achievements.Find(a => a.Id == id);
	}

	[Fact]
	public void ValuesSurviveSaveAndFreshLoad()
	{
		setUp(signIn: false);
		int loaded = -1;
		bool primaryReady = false;
		// PrimaryUser is read inside the callback, so the test can check that slot 0 is already
		// primary when listeners run.
		UserDataManager.Instance.OnUserDataLoadedCallback += id => { loaded = id; primaryReady = UserDataManager.PrimaryUser != null; };
		UserDataManager.LoadUserData(0);
		Assert.Equal(0, loaded);
		Assert.True(primaryReady);

		UserData user = UserDataManager.PrimaryUser;
		Assert.False(user.HasKey("musicVol"));
		// A missing key returns the given default, here 0.5.
		Assert.Equal(0.5f, user.GetFloat("musicVol", 0.5f));
		// The slider index (int) and the volume (float) share a key and both hold.
		user.SetInt("musicVol", 7);
		user.SetFloat("musicVol", 0.7f);
		user.SetString("lastLevel", "room_1");
		UserDataManager.SettingsData.SetInt("language", 3);
		UserDataManager.SaveUserData();

		// The world is reset between the save and the load, so the values asserted below can only
		// come back from the saved files.
		UnityHost.Reset();
		UserDataManager.LoadUserData(0);
		user = UserDataManager.PrimaryUser;
		Assert.True(user.HasKey("musicVol"));
		Assert.Equal(7, user.GetInt("musicVol"));
		Assert.Equal(0.7f, user.GetFloat("musicVol", 0f));
		Assert.Equal("room_1", user.GetString("lastLevel"));
		// SettingsData is kept apart from the user slot but is saved and loaded with it.
		Assert.Equal(3, UserDataManager.SettingsData.GetInt("language"));

		user.ClearData();
		Assert.False(user.HasKey("musicVol"));
	}

	[Fact]
	public void LevelTimesAndCompletions()
	{
		setUp();
		UserDataManager.LoadUserData(0);
		UserDataManager.LoadUserData(1);
		// Entries 1 and 2 are two distinct levels of the twoP playlist.
		List<DLevel> story = DLevel.GetLevelPlaylist("twoP");

		// A first completion counts once for each player; after it only a faster time is kept.
		GE_Settings.setLevelTime(story[2], 50, GAMETYPE.twoP);
		GE_Settings.setLevelTime(story[2], 70, GAMETYPE.twoP);
		// After times of 50 and then 70, user 1 still holds 50 because the slower run does not
		// replace it.
		Assert.Equal(50, GE_Settings.getLevelTime(story[2].prefabName, 1));
		// Trace: level 2 at 50 is one completion, 70 and 30 only compete on time and 30 wins, and
		// level 1 at 40 is a second completion. Each user therefore ends with 2 completed and 2 as
		// the highest completed.
		GE_Settings.setLevelTime(story[2], 30, GAMETYPE.twoP);
		GE_Settings.setLevelTime(story[1], 40, GAMETYPE.twoP);
		foreach (int userId in new[] { 0, 1 })
		{
			Assert.Equal(30, GE_Settings.getLevelTime(story[2].prefabName, userId));
			Assert.Equal(2, UserDataManager.GetInt(userId, "levelsCompleteStory", 0));
			Assert.Equal(2, UserDataManager.GetInt(userId, "playListHighestLevelCompleted_twoP", 0));
		}
		// Signed in, each user's first completion of a level reaches the achievements once.
		Assert.True(googleAchievement("story_1").IsUnlocked);
		// Two first completions for each of the two users give 4 steps.
		Assert.Equal(4, googleAchievement("story_10").CurrentSteps);
		// A party level is no story level.
		GE_Settings.setLevelTime(DLevel.GetLevelPlaylist("fourP")[0], 20, GAMETYPE.twoP);
		// The step count stays at 4 because the fourP level is not counted as a story level.
		Assert.Equal(4, googleAchievement("story_10").CurrentSteps);
	}

	[Fact]
	public void PlayingUsersDeathsAndPerfectStreak()
	{
		setUp();
		UserDataManager.LoadUserData(0);
		UserDataManager.LoadUserData(1);
		UserDataManager.LoadUserData(2);
		// Three slots are loaded, but twoP plays only users 0 and 1, while fourP plays all three.
		Assert.Equal(new[] { 0, 1 }, GE_Settings.GetPlayingUsers(GAMETYPE.twoP));
		Assert.Equal(3, GE_Settings.GetPlayingUsers(GAMETYPE.fourP).Count);

		// Each playing user counts every death; the session counts each death once.
		GE_Settings.addDeathsTotal(GAMETYPE.twoP, 0);
		GE_Settings.addDeathsTotal(GAMETYPE.twoP, 0);
		// User 1 counts both deaths in its total and its story counter, while user 2 is loaded but
		// does not play twoP and stays at 0.
		Assert.Equal(2, UserDataManager.GetInt(1, "totalDeaths", 0));
		Assert.Equal(2, UserDataManager.GetInt(1, "deathsStory", 0));
		Assert.Equal(0, UserDataManager.GetInt(2, "totalDeaths", 0));
		// Two users are playing, but the session counters rise once per call, so they reach 2 and
		// not 4.
		Assert.Equal(2, GE_Settings.deathsInSession);
		Assert.Equal(2, GE_Settings.totalDeaths);

		// A repeated level does not extend the streak; the third distinct level unlocks perfect_3.
		GE_Settings.IncrementPerfectLevels("lvA");
		GE_Settings.IncrementPerfectLevels("lvB");
		GE_Settings.IncrementPerfectLevels("lvA");
		// After lvA, lvB and lvA the streak holds only two distinct levels, so perfect_3 is
		// absent.
		Assert.Null(googleAchievement("perfect_3"));
		GE_Settings.IncrementPerfectLevels("lvC");
		// lvC is the third distinct level, so user 0 stores a streak of 3.
		Assert.Equal(3, UserDataManager.GetInt(0, "perfectLevelStreak", 0));
		Assert.True(googleAchievement("perfect_3").IsUnlocked);
	}

	[Fact]
	public void AchievementUnlockIsPerUser()
	{
		setUp(signIn: false);
		UserDataManager.LoadUserData(0);
		UserDataManager.LoadUserData(1);
		DAchievement credits = UnitySheetsData.Achievement.viewcredits;
		// Unlock reports success while user 0 is primary; switching to user 1 and back shows the
		// flag is stored for each user separately.
		Assert.True(credits.Unlock());
		UserDataManager.SetPrimaryUserId(1);
		Assert.False(credits.isUnlocked);
		UserDataManager.SetPrimaryUserId(0);
		Assert.True(credits.isUnlocked);
	}

	[Fact]
	public void FrontOverGooglePlay()
	{
		setUp(signIn: false);
		UserDataManager.LoadUserData(0);
		// With no account, Init leaves the connection closed.
		GooglePlayConnection.localAccount = null;
		CALVAVEX_ScoresAndAchievements.Init();
		Assert.False(CALVAVEX_ScoresAndAchievements.IsConnected());
		GooglePlayConnection.localAccount = "tester";
		// Asking for the achievements while signed out signs in again.
		Assert.False(CALVAVEX_ScoresAndAchievements.ShowAchievements());
		Assert.True(CALVAVEX_ScoresAndAchievements.IsConnected());
		CALVAVEX_ScoresAndAchievements.Init();
		Assert.True(CALVAVEX_ScoresAndAchievements.IsConnected());

		DAchievement consoleOnly = new DAchievement("console_only", 1, true, false, "console_only");
		CALVAVEX_ScoresAndAchievements.UnlockAchievement(consoleOnly);
		CALVAVEX_ScoresAndAchievements.UnlockAchievement(UnitySheetsData.Achievement.story_1);
		// The achievement built above is not sent to GooglePlayManager, while story_1 is.
		Assert.Null(googleAchievement("console_only"));
		Assert.True(googleAchievement("story_1").IsUnlocked);

		// Once the achievement is unlocked locally, IsAchievementHidden is false for it.
		consoleOnly.Unlock();
		Assert.False(CALVAVEX_ScoresAndAchievements.IsAchievementHidden(consoleOnly));

		bool loggedOut = false;
		// The callback has already run when Logout returns, as the assert straight after shows.
		CALVAVEX_ScoresAndAchievements.Logout(() => loggedOut = true);
		Assert.True(loggedOut);
		Assert.False(CALVAVEX_ScoresAndAchievements.IsConnected());
	}
}
