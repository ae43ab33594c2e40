using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The game engine through the main scene and the start's typed commands.</summary>
public class EngineTests : TestWorld
{
	public EngineTests()
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "engineTests");
		if (Directory.Exists(Application.persistentDataPath)) Directory.Delete(Application.persistentDataPath, true);
		Scenes.Register();
		UnityHost.LoadScene(0);
		for (int i = 0; i < 1200 && !(Screen is UI_Screen_ModeSelect); i++) Frames(1);
	}

	static MGUIScreenBase Screen { get { return UI_MenuSystem.instance == null ? null : UI_MenuSystem.instance.getCurrentScreen(); } }
	static GE_Engine Engine { get { return GE_Engine.instance; } }
	static void Run(string command) { Assert.True(Program.Run(command), command); }

	// What level select does with a picked level.
	static void Pick(GAMETYPE type, int index, string list)
	{
		AppMain.instance.setState(MAINSTATE.game);
		GE_Engine.instance.startGame(type, index, list);
		Frames(2);
	}

	[Fact]
	public void StoryRoomPlaysPausesResumesAndExits()
	{
		// the first level's start voice clips, 5 s long
		foreach (string f in new[] { "DS_getToTheCircles_mixdown__Medit", "DS_getToTheCirclesAlt_mixdown", "DS_getToTheCirclesAlt2" })
			DSAssets.instance.voClips.Add(new AudioClip { name = f, length = 5f });
		// mode select: story; level select: the first row
		foreach (string c in new[] { "key DownArrow", "key Return", "3", "key DownArrow", "key Return", "1" }) Run(c);
		// the first level's cutscene, skipped: play begins with the start voice
		Assert.IsType<UI_Screen_CommandPrompt_Connected>(Screen);
		Run("pad ActionX");
		Assert.IsType<UI_Screen_Gameplay>(Screen);
		Assert.True(MGSoundManager.instance.voicePlaying);
		Assert.Equal(GE_ENGINESTATE.play, Engine.CurrentState);
		Assert.Equal("twoPlayer_01_circles", Engine.currentRoom.name);
		Assert.Equal(2, Engine.players.Count);
		Assert.Equal("twoPlayer_01_circles", UserDataManager.PrimaryUser.GetString("lastLevel"));

		// time runs and the red robot follows its stick
		GE_PlayerBase red = Engine.players[0];
		float x = red.x, t = Engine.roomTime;
		Rewired.ReInput.players.GetPlayer(0).SetAxis("Move Horizontal", 1f);
		Seconds(1f);
		Assert.InRange(Engine.roomTime - t, 0.9f, 1.1f);
		Assert.True(red.x > x + 3f);

		// paused: time and robots stop; the screen shows the room's number and name
		Run("pad Start");
		Assert.IsType<UI_Screen_Pause>(Screen);
		string look = Program.Look();
		Assert.Contains("\"01\"", look);
		Assert.Contains("CIRCLES", look);
		t = Engine.roomTime;
		x = red.x;
		Seconds(1f);
		Assert.Equal(t, Engine.roomTime);
		Assert.Equal(x, red.x);
		Rewired.ReInput.players.GetPlayer(0).SetAxis("Move Horizontal", 0f);

		// resume returns to play
		Run("pad ActionCircle");
		Assert.IsType<UI_Screen_Gameplay>(Screen);
		Seconds(0.5f);
		Assert.True(Engine.roomTime > t + 0.3f);

		// focus lost and back: paused
		Run("focus off");
		t = Engine.roomTime;
		Run("focus on");
		Assert.IsType<UI_Screen_Pause>(Screen);
		Assert.Equal(t, Engine.roomTime);
		Run("pad ActionCircle");

		// exit from a first story level never completed goes to mode select
		Run("pad Start");
		Run("key DownArrow");
		Run("key DownArrow");
		Run("key Return");
		Assert.Equal(MAINSTATE.menu, AppMain.instance.currentState);
		Assert.IsType<UI_Screen_ModeSelect>(Screen);
	}

	[Fact]
	public void DeathsAndWinAreRecordedAndTheNextRoomLoads()
	{
		Pick(GAMETYPE.twoP, 0, "twoP");
		Run("pad ActionX");
		GE_PlayerBase red = Engine.players[0];
		Vector3 start = red.transform.position;
		red.transform.position = start + Vector3.one;

		Run("kill red");
		Assert.Equal(1, Engine.redDeathsInLevel);
		Assert.Equal(0, Engine.blueDeathsInLevel);
		Assert.Equal(1, GE_Settings.deathsInSession);
		Assert.Equal(1, UserDataManager.PrimaryUser.GetInt("totalDeaths"));
		Assert.Equal(start, red.transform.position);
		// the HUD's death counter fades in
		Seconds(1.5f);
		Assert.Contains("\"01\"", Program.Look());

		for (int i = 0; i < 3; i++) Run("kill blue");
		Seconds(1f);
		Run("win");
		Assert.IsType<UI_Screen_LabReport>(Screen);
		Assert.NotEqual(GE_ENGINESTATE.play, Engine.CurrentState);
		int seconds = (int)Engine.roomTime;
		int user = UserDataManager.primaryUserId;
		Assert.Equal(seconds, GE_Settings.getLevelTime("twoPlayer_01_circles", user));
		Assert.Equal(1, GE_Settings.getNumDeaths("twoPlayer_01_circles", INTERACTION_COLOR.red, user));
		Assert.Equal(3, GE_Settings.getNumDeaths("twoPlayer_01_circles", INTERACTION_COLOR.blue, user));
		Assert.Equal(new[] { 0, 1, 0, 0 }, Engine.GetPlayerRatings());
		// the won room is saved
		Assert.Contains("\"levelTime_twoPlayer_01_circles\"", File.ReadAllText(Path.Combine(Application.persistentDataPath, "user" + user + ".json")));
		Seconds(3f);
		string look = Program.Look();
		Assert.Contains("CIRCLES", look);
		Assert.Contains("\"01\"", look);
		Assert.Contains("\"" + MGTools.buildFullTimeCodeFromSeconds(seconds) + "\"", look);
		Assert.Contains("\"" + DPlayerReview.verdicts[0] + "\"", look);
		Assert.Contains("\"" + DPlayerReview.verdicts[1] + "\"", look);

		// X: the next room, with its time unlocked in level select's terms; the report leaves forward
		UI_Screen_DeathSquared_Base report = (UI_Screen_DeathSquared_Base)Screen;
		Run("pad ActionX");
		Assert.True(report.currentNavIsForward);
		Assert.IsType<UI_Screen_Gameplay>(Screen);
		Assert.Equal(1, Engine.roomNum);
		Assert.Equal("twoPlayer_02_justStandOnTheCircles", Engine.currentRoom.name);
		Assert.Equal(0, Engine.redDeathsInLevel);
		Assert.Equal(1, GE_Settings.GetFurthestLevelCompleted("twoP", user));

		// a room won with no deaths counts for the perfect streak; a death resets it
		Seconds(0.5f);
		Run("win");
		Assert.Equal(1, UserDataManager.PrimaryUser.GetInt("perfectLevelStreak"));
		Run("pad ActionX");
		Run("kill blue");
		Assert.Equal(0, UserDataManager.PrimaryUser.GetInt("perfectLevelStreak"));

		// exit from any other room goes to level select
		foreach (string c in new[] { "pad Start", "key DownArrow", "key DownArrow", "key Return" }) Run(c);
		Assert.IsType<UI_Screen_LevelSelect>(Screen);
	}

	[Fact]
	public void RatingsFollowTheLevelsTiers()
	{
		int[] tiers = { 3, 6, 9 };
		Assert.Equal(0, DPlayerReview.GetRating(2, tiers));
		Assert.Equal(1, DPlayerReview.GetRating(3, tiers));
		Assert.Equal(2, DPlayerReview.GetRating(8, tiers));
		Assert.Equal(3, DPlayerReview.GetRating(40, tiers));
		Assert.Equal(new[] { DPlayerReview.verdicts[3], DPlayerReview.verdicts[0] }, DPlayerReview.GetDisplayStrings(new[] { 3, 0, 2, 2 }));
	}

	[Fact]
	public void DecalsAndHatsCycleThroughWhatThePlayerHas()
	{
		GameObject body = new GameObject("bot");
		body.AddComponent<MeshRenderer>().material = new Material((Shader)null);
		GE_PlayerBase bot = body.AddComponent<GE_RedPlayer>();
		// 12 decals, none of the last 10 found: two to choose, and none (-1)
		int[] decals = new int[4];
		for (int i = 0; i < 4; i++) { bot.cycleDecal(1); decals[i] = GE_Settings.getDecalChoice(INTERACTION_COLOR.red); }
		Assert.Equal(new[] { 0, 1, -1, 0 }, decals);
		bot.cycleDecal(-1);
		bot.cycleDecal(-1);
		Assert.Equal(1, GE_Settings.getDecalChoice(INTERACTION_COLOR.red));
		Assert.Equal(DSAssets.instance.botDecalsLink.GetDecal(1, INTERACTION_COLOR.red), bot.GetComponentInChildren<MeshRenderer>().material.GetTexture("_DecalTex"));

		// four hats, then none
		for (int i = 0; i < 4; i++) bot.CycleHats();
		Assert.Equal(3, bot.getHatChoice());
		Assert.NotNull(bot.hat);
		bot.CycleHats();
		Assert.Equal(-1, bot.getHatChoice());
		Assert.Null(bot.hat);

		// a new robot puts on the saved choices
		bot.CycleHats();
		GE_PlayerBase other = new GameObject("other").AddComponent<GE_RedPlayer>();
		other.secondaryInit();
		Assert.Equal(DSAssets.HatLink.GetHatTexture(0, INTERACTION_COLOR.red), other.hat.GetComponent<MeshRenderer>().material.GetTexture("_MainTex"));
	}

	[Fact]
	public void EmailLevelPlaysAfterItsEmail()
	{
		Pick(GAMETYPE.twoP, 14, "twoP");
		Assert.IsType<UI_Screen_Email>(Screen);
		Assert.Equal("Orbital", Engine.currentRoom.level.displayName);
		Seconds(1f);
		Assert.Equal(GE_ENGINESTATE.idle, Engine.CurrentState);
		Assert.Equal(0f, Engine.roomTime);

		Run("pad ActionX");
		Assert.IsType<UI_Screen_Gameplay>(Screen);
		Assert.Equal(GE_ENGINESTATE.play, Engine.CurrentState);

		// unskipped, play begins after the email's duration (18 s) and its outro
		Engine.startGame(GAMETYPE.twoP, 14, "twoP");
		Seconds(17f);
		Assert.IsType<UI_Screen_Email>(Screen);
		Seconds(2.5f);
		Assert.IsType<UI_Screen_Gameplay>(Screen);
		Assert.Equal(GE_ENGINESTATE.play, Engine.CurrentState);
	}

	[Fact]
	public void StoryLevelPlaysAfterItsCutscene()
	{
		// the cutscene's voice clip, 20 s long
		DSAssets.instance.voClips.Add(new AudioClip { name = "cutsceneVO_pressthebluebutton__Medit", length = 20f });
		Pick(GAMETYPE.twoP, 17, "twoP");
		Assert.IsType<UI_Screen_CommandPrompt_Connected>(Screen);
		Assert.Equal("Tow The Line", Engine.currentRoom.level.displayName);
		Seconds(1f);
		string look = Program.Look();
		Assert.Contains("\"" + UnitySheetsData.IntroCopy.heading_omnicorp_os_title.copy1 + "\"", look);
		Assert.Contains("\"LOADING TEST 18\"", look);
		Assert.Equal(GE_ENGINESTATE.idle, Engine.CurrentState);
		Assert.True(MGSoundManager.instance.voicePlaying);

		// part 1 lasts 2 s, then part 2 types its columns in for 10 s
		Seconds(2f);
		look = Program.Look();
		Assert.Contains("\"TEST 18 : 'TOW THE LINE'\"", look);
		Assert.Contains("\"** ERROR 420 DETECTED ** \\nFLUCTUATIONS", look);
		Assert.Contains("\"[WARNING]\\n[ALERT]", look);
		Seconds(8.5f);
		Assert.IsType<UI_Screen_CommandPrompt_Connected>(Screen);
		Seconds(1f);
		Assert.IsType<UI_Screen_Gameplay>(Screen);
		Assert.Equal(GE_ENGINESTATE.play, Engine.CurrentState);

		// a skip stops the voice and play begins at once
		Engine.startGame(GAMETYPE.twoP, 17, "twoP");
		Seconds(1f);
		Run("pad ActionCircle");
		Assert.IsType<UI_Screen_Gameplay>(Screen);
		Assert.Equal(GE_ENGINESTATE.play, Engine.CurrentState);
		Assert.False(MGSoundManager.instance.voicePlaying);
	}

	[Fact]
	public void EndOfAPartyListShowsTheGameOverReport()
	{
		Pick(GAMETYPE.fourP, 39, "fourP");
		Assert.Equal(4, Engine.players.Count);
		Run("kill yellow");
		Seconds(2f);
		Run("win");
		Run("pad ActionX");
		Assert.IsType<UI_Screen_GameOver>(Screen);
		Assert.True(Engine.sessionTime > 2f);
		string look = Program.Look();
		Assert.Contains("\"00:02\"", look);
		Assert.Contains("\"1\"", look);
		Run("pad ActionX");
		Assert.IsType<UI_Screen_ModeSelect>(Screen);
		Assert.Equal(MAINSTATE.menu, AppMain.instance.currentState);
	}

	[Fact]
	public void EndOfTheStoryFadesToTheEndCredits()
	{
		Pick(GAMETYPE.twoP, 79, "twoP");
		Run("win");
		Run("pad ActionX");
		Assert.IsType<UI_Screen_Gameplay>(Screen);
		Assert.True(((UI_Screen_Gameplay)Screen).isFadingOut);
		// a pause during the fade doesn't end it
		Run("pad Start");
		Run("pad ActionCircle");
		Assert.True(((UI_Screen_Gameplay)Screen).isFadingOut);
		for (int i = 0; i < 6000 && !(Screen is UI_Screen_EndCredits); i++) Frames(1);
		Assert.IsType<UI_Screen_EndCredits>(Screen);
		Assert.Equal("bad", Screen.customInputVal);

		// the last room won with the good ending chosen
		Pick(GAMETYPE.twoP, 79, "twoP");
		Run("win good");
		Run("pad ActionX");
		for (int i = 0; i < 6000 && !(Screen is UI_Screen_EndCredits); i++) Frames(1);
		Assert.Equal("good", Screen.customInputVal);
	}

	[Fact]
	public void LosingTheJoystickInterruptsPlayUntilItIsBack()
	{
		Run("joysticks 1");
		Pick(GAMETYPE.twoP, 0, "twoP");
		Run("pad ActionX");
		Run("joysticks 0");
		Assert.IsType<UI_Screen_GameInterrupt>(Screen);
		Assert.True(UI_Screen_GameInterrupt.controllerDisconnected);
		float t = Engine.roomTime;
		Seconds(0.5f);
		Assert.Equal(t, Engine.roomTime);
		Run("pad ActionX");
		Assert.IsType<UI_Screen_GameInterrupt>(Screen);

		Run("joysticks 1");
		Run("pad ActionX");
		Assert.IsType<UI_Screen_Gameplay>(Screen);
		Seconds(0.5f);
		Assert.True(Engine.roomTime > t);
	}
}
