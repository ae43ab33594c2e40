using System;
using System.Collections.Generic;
using UnityEngine;
using Rewired;

/// <summary>
/// The game engine, the sub-system AppMain adds in the game state. It plays a playlist from a level
/// on: a room per level with the robots of the game type, the room's and session's time, deaths per
/// colour, the room won, the next room and the end of the list. A room's content (layout, hazards,
/// goals) is not here: it reports through playerDied and roomWon.
/// </summary>
public class GE_Engine : MGCoreSystem
{
	static GE_Engine _instance;
	public static GE_Engine instance { get { return _instance; } }

	// The playlist being played ("twoP", "fourP" or a vault list).
	public static string CurrentLevelList = string.Empty;

	static GAMETYPE _currentGameTypeStatic;
	public static GAMETYPE CurrentGameType { get { return _currentGameTypeStatic; } }

	public static event Action<ENGINESTATE> EngineStateChanged = delegate { };

	public GAMETYPE currentGameType;

	// Set by the final level's content when the story ends well; the end credits read it.
	public bool finalGoodEnding;

	List<DLevel> _levels = new List<DLevel>();
	GE_DeathRoom _currentRoom;
	List<GE_PlayerBase> _players = new List<GE_PlayerBase>();
	int _roomNum;
	float _roomTime;
	float _sessionTime;
	// Deaths in the room per colour, in INTERACTION_COLOR order.
	int[] _deathsInLevel = new int[4];
	GE_ENGINESTATE _state = GE_ENGINESTATE.idle;
	bool _charactersPaused;
	int _controllerCount;
	// The story's last room is done: the HUD fades out to the end credits.
	bool _storyOver;

	public GE_DeathRoom currentRoom { get { return _currentRoom; } }
	public GE_ENGINESTATE CurrentState { get { return _state; } }
	public int roomNum { get { return _roomNum; } }
	public float roomTime { get { return _roomTime; } }
	public float sessionTime { get { return _sessionTime; } }
	public int redDeathsInLevel { get { return _deathsInLevel[(int)INTERACTION_COLOR.red]; } }
	public int blueDeathsInLevel { get { return _deathsInLevel[(int)INTERACTION_COLOR.blue]; } }
	public List<GE_PlayerBase> players { get { return _players; } }

	void Awake()
	{
		_instance = this;
	}

	public override void init()
	{
		base.init();
		_controllerCount = ReInput.controllers.joystickCount;
		AppMain.OnControllerNumChanged += OnControllerNumChanged;
	}

	void OnDestroy()
	{
		AppMain.OnControllerNumChanged -= OnControllerNumChanged;
	}

	public void startGame(GAMETYPE inGameType, int inLevelIndex, string inPlaylist)
	{
		currentGameType = inGameType;
		_currentGameTypeStatic = inGameType;
		CurrentLevelList = inPlaylist;
		_levels = DLevel.GetLevelPlaylist(inPlaylist);

		GE_Settings.resetSession();
		_sessionTime = 0f;
		finalGoodEnding = false;
		_storyOver = false;

		// The one-time narration cues may play again in this session.
		if (AudioTriggerManager.Instance != null)
		{
			AudioTriggerManager.Instance.Init();
		}

		loadRoom(inLevelIndex);
	}

	/// <summary>
	/// Builds the room of the playlist's level at inIndex with its robots, then starts play, after
	/// the level's email or cutscene when it has one.
	/// </summary>
	void loadRoom(int inIndex)
	{
		clearRoom();

		_roomNum = inIndex;
		DLevel level = _levels[inIndex];

		// The room is named after the level's prefab: level times are stored by that name.
		_currentRoom = createObj<GE_DeathRoom>(level.prefabName);
		_currentRoom.level = level;
		_currentRoom.setupRoom(false);

		GE_RoomCamera roomCamera = createObj<GE_RoomCamera>(DSAssets.CorePrefabs.roomCam);
		roomCamera.transform.SetParent(_currentRoom.transform);
		roomCamera.parentRoom = _currentRoom;
		roomCamera.setOffsets(new Vector3(_currentRoom.camX, _currentRoom.camY, _currentRoom.camZ), new Vector3(_currentRoom.camLookX, _currentRoom.camLookY, _currentRoom.camLookZ));

		createPlayer<GE_RedPlayer>(DSAssets.PlayerPrefabs.playerRed, INTERACTION_COLOR.red);
		createPlayer<GE_BluePlayer>(DSAssets.PlayerPrefabs.playerBlue, INTERACTION_COLOR.blue);
		if (currentGameType == GAMETYPE.fourP)
		{
			createPlayer<GE_PlayerBase>(DSAssets.PlayerPrefabs.playerYellow, INTERACTION_COLOR.yellow);
			createPlayer<GE_PlayerBase>(DSAssets.PlayerPrefabs.playerGreen, INTERACTION_COLOR.green);
		}

		_roomTime = 0f;
		_deathsInLevel = new int[4];
		_charactersPaused = false;
		_state = GE_ENGINESTATE.idle;

		// Level select scrolls to the last level played.
		UserDataManager.PrimaryUser.SetString("lastLevel", level.prefabName);

		// Play begins when the email or cutscene screen calls OnCutsceneFinished.
		if (level.voType == DLevel.eVoType.EMAIL)
		{
			UI_MenuSystem.instance.openUIScreen<UI_Screen_Email>(level.cutsceneId);
		}
		else if (UnitySheetsData.Cutscene.ContainsKey(level.cutsceneId))
		{
			UI_MenuSystem.instance.openUIScreen<UI_Screen_CommandPrompt_Connected>(level.cutsceneId);
		}
		else
		{
			startPlay();
		}
	}

	void createPlayer<T>(Transform inPrefab, INTERACTION_COLOR inColor) where T : GE_PlayerBase
	{
		T player = createObj<T>(inPrefab);
		player.transform.SetParent(_currentRoom.transform);
		player.interactionColor = inColor;
		player.setupController(ReInput.controllers.joystickCount);
		player.secondaryInit();
		player.setStartPosition(_currentRoom.getStartPosition(inColor));
		_players.Add(player);
	}

	void clearRoom()
	{
		// The robots and the camera go with the room.
		if (_currentRoom != null)
		{
			_currentRoom.destruct();
		}
		_currentRoom = null;
		_players.Clear();
	}

	void startPlay()
	{
		_state = GE_ENGINESTATE.play;
		DLevel level = _currentRoom.level;
		if (level.voType == DLevel.eVoType.START && !string.IsNullOrEmpty(level.voiceoverSoundId))
		{
			MGSoundManager.instance.PlayVoice(level.voiceoverSoundId);
		}
		EngineStateChanged(ENGINESTATE.gameplay);
	}

	public void OnCutsceneFinished()
	{
		// The email's skip and its outro may both report.
		if (_state == GE_ENGINESTATE.play)
		{
			return;
		}
		UI_MenuSystem.instance.openUIScreen<UI_Screen_Gameplay>(string.Empty);
		startPlay();
	}

	/// <summary>
	/// Moves the robots while playing and not paused (AppMain calls it when the menu used no input).
	/// </summary>
	public override bool handleUserInput()
	{
		if (_state != GE_ENGINESTATE.play || _charactersPaused)
		{
			return false;
		}
		foreach (GE_PlayerBase player in _players)
		{
			player.handleMove(MGTime.deltaTime);
		}
		return false;
	}

	public override void Update()
	{
		base.Update();

		if (_state == GE_ENGINESTATE.play && !_charactersPaused)
		{
			_roomTime += MGTime.deltaTime;
			_sessionTime += MGTime.deltaTime;
		}

		// A pause during the fade-out closes the HUD; back on it, the fade starts again.
		if (_storyOver && UI_Screen_Gameplay.instance != null && !UI_Screen_Gameplay.instance.isFadingOut)
		{
			UI_Screen_Gameplay.instance.StartFadeOut();
		}
	}

	public void PauseCharacters()
	{
		_charactersPaused = true;
	}

	public void ResumeCharacters()
	{
		_charactersPaused = false;
	}

	/// <summary>
	/// The room's content reports a robot's death: it counts for its colour, the room fails and the
	/// robots start again.
	/// </summary>
	public void playerDied(INTERACTION_COLOR inColor)
	{
		if (_state != GE_ENGINESTATE.play)
		{
			return;
		}
		_deathsInLevel[(int)inColor]++;
		GE_Settings.addDeathsTotal(currentGameType, UserDataManager.primaryUserId);
		GE_Settings.ResetPerfectLevelStreaks();

		EngineStateChanged(ENGINESTATE.failState);

		foreach (GE_PlayerBase player in _players)
		{
			player.restart();
		}
	}

	/// <summary>
	/// The room's content reports the room won: the time and deaths are recorded, the playing users
	/// saved, and the lab report opens.
	/// </summary>
	public void roomWon()
	{
		if (_state != GE_ENGINESTATE.play)
		{
			return;
		}
		_state = GE_ENGINESTATE.idle;
		DLevel level = _currentRoom.level;

		// Whole seconds as the lab report shows them, at least 1: a time of 0 would count as never completed.
		GE_Settings.setLevelTime(level, Mathf.Max(Mathf.FloorToInt(_roomTime), 1), currentGameType);
		int deaths = 0;
		foreach (GE_PlayerBase player in _players)
		{
			GE_Settings.setNumDeaths(level.prefabName, player.interactionColor, currentGameType, _deathsInLevel[(int)player.interactionColor]);
			deaths += _deathsInLevel[(int)player.interactionColor];
		}
		if (deaths == 0)
		{
			GE_Settings.IncrementPerfectLevels(level.prefabName);
		}
		UserDataManager.SaveUserData(GE_Settings.GetPlayingUsers(currentGameType).ToArray());

		EngineStateChanged(ENGINESTATE.winState);
		UI_MenuSystem.instance.openUIScreen<UI_Screen_LabReport>(string.Empty);
	}

	/// <summary>
	/// Each colour's rating: how many of the level's death rating tiers its deaths in the room reached.
	/// </summary>
	public int[] GetPlayerRatings()
	{
		int[] ratings = new int[_deathsInLevel.Length];
		for (int i = 0; i < ratings.Length; i++)
		{
			ratings[i] = DPlayerReview.GetRating(_deathsInLevel[i], _currentRoom.level.deathRatingTiers);
		}
		return ratings;
	}

	/// <summary>
	/// The playlist's next room; past the last one the session is over: the story fades out to the
	/// end credits, any other list shows the game over report.
	/// </summary>
	public void loadNextRoom()
	{
		if (_roomNum + 1 < _levels.Count)
		{
			loadRoom(_roomNum + 1);
			return;
		}

		_state = GE_ENGINESTATE.idle;
		if (CurrentLevelList == "twoP")
		{
			_storyOver = true;
			UI_Screen_Gameplay.instance.StartFadeOut();
		}
		else
		{
			UI_MenuSystem.instance.openUIScreen<UI_Screen_GameOver>(string.Empty);
		}
	}

	/// <summary>
	/// A joystick lost while playing pauses the game behind the interrupt screen.
	/// </summary>
	void OnControllerNumChanged(int inCount)
	{
		bool lost = inCount < _controllerCount;
		_controllerCount = inCount;
		foreach (GE_PlayerBase player in _players)
		{
			player.setupController(inCount);
		}

		if (lost && _state == GE_ENGINESTATE.play)
		{
			PauseCharacters();
			MGTime.Pause();
			UI_Screen_GameInterrupt.controllerDisconnected = true;
			UI_MenuSystem.instance.openUIScreen<UI_Screen_GameInterrupt>(string.Empty);
		}
	}
}
