/*
 * Acts as the application's root system. Start registers user-data callbacks, loads user 0's data,
 * applies a graphics quality and a language, creates the sound manager, starts the scores and
 * achievements wrapper, adds the menu subsystem and enters the menu state. setState moves between
 * menu and game: it builds or removes the game engine subsystem, opens a UI screen and picks the
 * music. On each frame, Update gives input to the menu system first and passes it to the engine
 * only when the menu did not use it, then watches the joystick count and copies the primary user's
 * volume settings into the sound manager.
 */
using UnityEngine;
using Rewired;

public class AppMain : MGCoreSystem
{
    /// <summary>
    /// Version strings for each platform; of these, displayInternalVersion returns versionSteam.
    /// </summary>
    public string versionPS4 = "1.0.1";
    public string versionXBO = "1.0.0";
    public string versionSteam = "1.0.0";
    public string versionNX = "0.0.1";
    public string versionNX_JP = "1.0.0";
	public string versionIOS = "1.0.0";
	public string versionANDROID = "1.0.0"; 
	
    /// <summary>
    /// Assigned in Start, so the static instance property returns null until Start has run.
    /// </summary>
    static AppMain _instance;

    MAINSTATE _currentState;

    public DSAssets assets;
    GE_Engine _gameEngine;
    UI_MenuSystem _menuSystem;

    /// <summary>
    /// Starts at -1, which no real joystick count (0 or more) can equal, so the first Update always
    /// raises OnControllerNumChanged once with the current count.
    /// </summary>
    private int _registeredControllerCount = -1;

	/// <summary>
	/// Initialised with an empty delegate so Update can invoke it without a null check when nothing
	/// has subscribed.
	/// </summary>
	public static event System.Action<int> OnControllerNumChanged = delegate { };

    public bool autoStart;
    public GE_DeathRoom autoStartRoom;
    public bool displayDeathCounter;
    public Light editorLight;
	public GAMETYPE autoStartGameType = GAMETYPE.fourP;
    public string autoStartPlaylist = "twoP";

    public string specialBuildFlag = string.Empty;

    private MGSoundManager _soundManager;

    public DTranslation.Language defaultLanguage;

    public string displayInternalVersion
    {
        get { return versionSteam; }
    }

    

    public MAINSTATE currentState { get { return _currentState; } }

    void Start()
    {
        init();

		if(editorLight != null)
		{
			Destroy(editorLight);
		}

        // Cleared at runtime whatever the inspector held.
        autoStart = false;
        // Must be set before the sound manager is created below, because that step parents it
        // through instance.transform.
        _instance = this;

        Application.targetFrameRate = 60;

        // The callbacks are registered before the load so they are already in place for user 0's
        // data.
        UserDataManager.Instance.usersChangedCallback += OnUsersChanged;
        UserDataManager.Instance.primaryUserChangedCallback += OnPrimaryUserChanged;
        UserDataManager.Instance.OnUserDataLoadedCallback += OnUserDataLoaded;

        UserDataManager.LoadUserData(0);

        // A stored quality takes precedence. Without one, SetQuality picks a level from the
        // hardware, and SetQualityLevel saves it under "gfxQuality", so hardware detection only
        // runs until a value has been stored.
        if (UserDataManager.PrimaryUser.HasKey("gfxQuality"))
        {
            SetQualityLevel(UserDataManager.PrimaryUser.GetInt("gfxQuality"));
        }
        else
        {
            SetQuality();
        }

        Debug.Log(QualitySettings.GetQualityLevel());

        MGMeshUtil.enableCleanup();
        assets.init();

        // Falls back to the system language when the user has no stored choice; the value is kept
        // as the int form of the DTranslation.Language enum.
        int curLang = UserDataManager.PrimaryUser.GetInt("userLanguage", (int) DTranslation.GetSystemLanguage());
        DTranslation.currentLanguage = (DTranslation.Language) curLang;
		
        // Any language other than English writes subtitles on into the primary user's data on
        // every launch.
        if(DTranslation.currentLanguage != DTranslation.Language.english)
        {
            UserDataManager.PrimaryUser.SetInt("subtitles", 1);
        }

        GameObject soundsObj = new GameObject("soundManager");
        soundsObj.transform.parent = instance.transform;
        MGSoundManager soundManager = soundsObj.AddComponent<MGSoundManager>();
        soundManager.init();
        soundManager.SetSoundsDirectories("Sound", "Sound/VO");
                        
        CALVAVEX_ScoresAndAchievements.Init(OnAchievementsInitialised);

        // Generate menu system
        _menuSystem = addSubSystem<UI_MenuSystem>(assets.corePrefabs.menuSystem);

        // Opens UI_Screen_Startup as the first menu screen, because no screen type is passed.
        setState(MAINSTATE.menu);
    }

    // init this class as singleton
    public static AppMain instance { get { return _instance; } }

    // Set the current game state
    public void setState(MAINSTATE inState, System.Type inUIClass = null, string customInputVal = "")
    {
        // If current state is already inState, do nothing
        if (_currentState == inState)
        {
            // A request for the current state returns here, so it neither reopens a screen nor
            // changes music.
            return;
		}

        // Reset on every transition. The menu branch switches back to SolidColor when the newly
        // opened screen asks for it.
        _menuSystem.uiCam.clearFlags = CameraClearFlags.Depth;

		switch (inState)
		{
		case MAINSTATE.game:

            // Any existing engine is destructed before a new one is added, so a restart from game
            // to game does not leave two engines.
            if (_gameEngine != null)
            {
                _gameEngine.destruct();
            }

			// Generate game engine
			_gameEngine = addSubSystem<GE_Engine>(assets.corePrefabs.engine);
            // A screen type from the caller replaces the default gameplay screen, and
            // customInputVal is passed to whichever screen opens.
            _menuSystem.openUIScreen(inUIClass != null ? inUIClass : typeof(UI_Screen_Gameplay), customInputVal);

            MGSoundManager.instance.setMusic("ds_musicGameplay", true);

            mobileGameplayUI.ToggleGameplayUI(true);
            break;

		case MAINSTATE.menu:

			// Destruct game engine if exists
			if (_gameEngine != null)
			{
                removeSubSystem(_gameEngine);
			}

			// Entering the menu is the point where memory is reclaimed: unused meshes and the
			// cached dynamic materials are destroyed, unused assets are unloaded and a garbage
			// collection is forced.
			MGMeshUtil.cleanupUnusedMeshes(gameObject);
			DSAssets.instance.clearDynamicMaterials();
			Resources.UnloadUnusedAssets();
			System.GC.Collect();			
			
            _menuSystem.openUIScreen(inUIClass != null ? inUIClass : typeof(UI_Screen_Startup), customInputVal);
            
            // Read after openUIScreen, so the flag comes from the screen that was just opened.
            if(_menuSystem.getCurrentScreen().requiresSolidClearFlag)
            {
                _menuSystem.uiCam.clearFlags = CameraClearFlags.SolidColor;
            }

            if(UIO_Subtitles.Instance != null)
            {
                UIO_Subtitles.Instance.EndSubtitles();
            }

			// The startup and end-credits screens keep whatever music is playing; every other menu
			// screen switches to menu music.
			if (_menuSystem.getCurrentScreen().GetType() != typeof(UI_Screen_Startup) && _menuSystem.getCurrentScreen().GetType() != typeof(UI_Screen_EndCredits))
		    {
                MGSoundManager.instance.setMusic("ds_musicMenu", true);
		    }

            mobileGameplayUI.ToggleGameplayUI(false);
            break;
		default:
			break;
		}
		
        // Recorded only after the transition work, so code that runs during the switch still sees
        // the old state through currentState. The default branch also records the new state.
        _currentState = inState;
    }
    
	public override void Update()
    {
        bool menuInput = false;

        // First handle the menu system, which may handle all input
        menuInput = _menuSystem.handleUserInput();

        // If the menu system does not do any inputs, give game engine a chance to
        if (!menuInput && _gameEngine != null)
        {
            _gameEngine.handleUserInput();
        }

        // Compared on every frame, so any add or remove raises OnControllerNumChanged with the new
        // count.
        if (_registeredControllerCount != ReInput.controllers.joystickCount)
        {
            _registeredControllerCount = ReInput.controllers.joystickCount;
            OnControllerNumChanged(ReInput.controllers.joystickCount);
        }

        // Volumes are reapplied on every frame from stored preferences. When a key is missing, sfx
        // and music default to 0.5 and narration to 1.
        if(UserDataManager.PrimaryUser != null)
        {
            MGSoundManager.instance.sfxVol = UserDataManager.PrimaryUser.GetFloat("sfxVol", 0.5f);
            MGSoundManager.instance.musicVol = UserDataManager.PrimaryUser.GetFloat("musicVol", 0.5f);
            GE_Settings.narrationVol = UserDataManager.PrimaryUser.GetFloat("narrationVol", 1f);
        }
	}

    void LateUpdate()
    {
        MGTime.handleTime();
    }

    void OnAchievementsInitialised(bool successful)
    {
        if (successful)
		{
		}
    }

    void OnSteamOverlayEnabled(bool isActive)
    {
    }

    /// <summary>
    /// Refreshes the player roster. If the primary user is gone while in the menu, any voice line
    /// stops and the landing screen opens; in the game state only the roster refresh happens.
    /// </summary>
    public void OnUsersChanged()
    {
        if (UIO_PlayerRoster.Instance != null)
        {
            UIO_PlayerRoster.Instance.RefreshRoster();
        }

        if (UserDataManager.PrimaryUser == null && _currentState == MAINSTATE.menu)
        {
            MGSoundManager.instance.StopVoice();
            UI_MenuSystem.instance.openUIScreen<UI_Screen_Landing>();
        }
    }

    /// <summary>
    /// Runs only when a primary user exists. In the menu, the level select screen falls back to
    /// mode select. In the game, the connected command prompt or email screen returns to the menu
    /// on mode select. Other screens stay as they are.
    /// </summary>
    public void OnPrimaryUserChanged()
    {
        if (UserDataManager.PrimaryUser != null)
        {
            if (_currentState == MAINSTATE.menu)
            {
                if (UI_MenuSystem.instance.getCurrentScreen().GetType() == typeof(UI_Screen_LevelSelect))
                {
                    UI_MenuSystem.instance.openUIScreen(typeof(UI_Screen_ModeSelect));
                }
            }
            else if (_currentState == MAINSTATE.game)
            {
                if (UI_MenuSystem.instance.getCurrentScreen().GetType() == typeof(UI_Screen_CommandPrompt_Connected) ||
                    UI_MenuSystem.instance.getCurrentScreen().GetType() == typeof(UI_Screen_Email))
                {
                    instance.setState(MAINSTATE.menu, typeof(UI_Screen_ModeSelect));
                }
            }
        }
    }

    public void OnUserDataLoaded(int userId)
    {
        // The streak reset uses the loaded userId, while the UnlockAllLevels flag below is cleared
        // on the primary user, whichever user was loaded.
        GE_Settings.ResetPerfectLevelStreakForUser(userId);

        if(UserDataManager.PrimaryUser != null)
        {
            UserDataManager.PrimaryUser.SetInt("UnlockAllLevels", 0);
        }
    }

    /// <summary>
    /// Saves the index first, so it needs a primary user. Index 0 is the low tier: mid-grey ambient
    /// light, warmGradeDisable 1, emissionDisable 0 and albedoMultiplierDisable 0. Every other
    /// index sets black ambient light and the opposite three values.
    /// </summary>
    public void SetQualityLevel(int index)
    {
        UserDataManager.PrimaryUser.SetInt("gfxQuality", index);

        QualitySettings.SetQualityLevel(index);
        if(index == 0)
        {
            Debug.Log("ENABLE LOW SETTINGS");
            RenderSettings.ambientLight = new Color(.5f, .5f, .5f, 1F);
            Shader.SetGlobalFloat("warmGradeDisable", 1f);
            Shader.SetGlobalFloat("emissionDisable", 0f);
            Shader.SetGlobalFloat("albedoMultiplierDisable", 0f);
        }
        else
        {
            Debug.Log("DISBALE LOW SETTINGS");
            RenderSettings.ambientLight = new Color(.0f, .0f, .0f, 1F);
            Shader.SetGlobalFloat("warmGradeDisable", 0f);
            Shader.SetGlobalFloat("emissionDisable", 1f);
            Shader.SetGlobalFloat("albedoMultiplierDisable", 1f);
        }
    }

    private void SetQuality()
    {
        // For example, 3000 MB, a width of 1440 and 400 dpi gives level 2; 2048 MB with the same
        // screen gives 1. A single low stat forces level 0, such as a width of 1080, or a dpi of 0
        // when Unity cannot determine it.
        int ram = SystemInfo.systemMemorySize;
        int width = Screen.currentResolution.width;
        float dpi = Screen.dpi;
        Debug.Log("SYSTEM MEMORY: " + ram + "\nSCREEN WIDTH: " + width + "\nDPI: " + dpi);

        if (ram < 1500 || width <= 1080 || dpi <= 320)
        {
            SetQualityLevel(0);
        }
        else if (ram <= 2048)
        {
            SetQualityLevel(1);
        }
        else
        {
            SetQualityLevel(2);
        }
    }
}
