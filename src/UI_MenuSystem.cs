/*
 * Runs the menu layer as a singleton. init sets up the orthographic UI camera, a menu-mode death
 * room with its own room camera, a full-screen vignette, and the shared prompt, save, roster and
 * subtitle objects. Screens open through overrides that first play a back or forward sound based
 * on the screen being left; the Type overload also rescales the vignette to the current viewport.
 * Update rescales when the screen width changes. setupUIScreen creates or destroys the room on
 * demand, and engine state changes are passed on to the current screen.
 */
using UnityEngine;
using System.Collections;


public class UI_MenuSystem : MGCoreSystem
{

    private static UI_MenuSystem _instance;
    public Camera uiCam_maskLayers;
    public GE_DeathRoom _deathRoom;
    GE_RoomCamera _roomCamera;
    public MGBaseObject _vignette;
    UIO_ButtonPrompts buttonPrompts;
    UIO_SaveIndicator saveIndicator;
    float vignetteW2;
    float vignetteH2;
    public bool showUIBots = true;

    public bool UIRoomExists { get { return _deathRoom != null; } }

    public static UIO_ButtonPrompts ButtonPrompts { get { return instance.buttonPrompts; } }
    public static UIO_SaveIndicator SaveIndicator { get { return instance.saveIndicator; } }

    public static UI_MenuSystem instance { get { return _instance; } }

    public MGUIScreenBase currentScreen { get { return _currentScreen; } }

    public override void init()
    {

        // Set before base.init and the enabled check, so instance is valid even when init returns
        // early, though the prompts and save indicator are then never created.
        _instance = this;
        
        base.init();

        if (!this.enabled)
            return;

        // With orthographic size 768 the camera shows 1536 units of height.
        _uiCamera.transform.position = new Vector3(0, 0, -1000);
        _uiCamera.orthographicSize = 768;
        currentScreenWidth = Screen.width;
        MGUIScreenBase.calculateViewPortScale();


        GE_Engine.EngineStateChanged += RespondToEngineState;
        createUIRoom();

        _vignette = createSprite("gVignette");
        _vignette.setColor(Color.black);
        vignetteH2 = _vignette.h2;
        vignetteW2 = _vignette.w2;
        // Dividing the border by the half size makes the sprite's half extent reach the border: a
        // rightBorder of 960 over a half width of 480 gives sx 2.
        _vignette.sx = MGUIScreenBase.rightBorder / vignetteW2;
        _vignette.sy = MGUIScreenBase.topBorder / vignetteH2;
        _vignette.z = -500;
        // The grey copy is parented under the vignette, so it follows the vignette's later scale
        // changes and its active state.
        MGBaseObject fadeVignetteDuplicate = GameObject.Instantiate(_vignette);
        fadeVignetteDuplicate.setColor(new Color(.5f, .5f, .5f, 1));
        fadeVignetteDuplicate.transform.SetParent(_vignette.transform);

        buttonPrompts = createObj<UIO_ButtonPrompts>("Button Prompts");
        saveIndicator = createObj<UIO_SaveIndicator>("Save Indicator");
        saveIndicator.Initialise();
        createObj<UIO_PlayerRoster>("Player Roster");
        createObj<UIO_Subtitles>("Subtitles");

    }

    public void InitialiseRoster()
    {
    }


    public void showVignette()
    {
        _vignette.gameObject.SetActive(true);
    }

    public void hideVignette()
    {
        _vignette.gameObject.SetActive(false);
    }

    private void createUIRoom()
    {

        // The room goes on the solid layer in menu mode. Its camera gets a move multiplier of 0,
        // is tilted 7.5 degrees, and has z lowered by 4 and y by 6.
        _deathRoom = createObj<GE_DeathRoom>(DSAssets.UIPrefabs.UIDeathRoom);
        _deathRoom.gameObject.layer = LayerMask.NameToLayer("solid");
        _deathRoom.isUIRoom = true;
        _deathRoom.setupRoom(true);
        _deathRoom.setMenuMode();
        _roomCamera = createObj<GE_RoomCamera>(DSAssets.CorePrefabs.roomCam);
        _roomCamera.parentRoom = _deathRoom;
        _roomCamera.setOffsets(new Vector3(_deathRoom.camX, _deathRoom.camY, _deathRoom.camZ), new Vector3(_deathRoom.camLookX, _deathRoom.camLookY, _deathRoom.camLookZ));
        _roomCamera.moveMultiplier = 0;
        _roomCamera.transform.Rotate(new Vector3(7.5f, 0, 0));
        _roomCamera.z -= 4;
        _roomCamera.y -= 6;
        // On 4:3 screens the room's lz is set to 0.6.
        if (is4By3AspectRatio)
        {
            _deathRoom.lz = .6f;
        }

    }

    public bool is4By3AspectRatio
    {
        get
        {
            // Rounds the aspect ratio: 4:3 is 1.33 and rounds to 1, while 16:9 is 1.78 and rounds
            // to 2; 5:4 also counts as 4:3.
            return (Mathf.Round(_uiCamera.aspect) == 1);
        }
    }

    public void ToggleUIPlayersVisible(bool visible)
    {
        // The flag is kept even when no room exists.
        showUIBots = visible;

        if (_deathRoom != null)
        {
            _deathRoom.TogglePlayers(visible);
        }
    }

    /// <summary>
    /// The null checks let this run with no room present; both references are cleared so
    /// setupUIScreen(true) builds a new room.
    /// </summary>
    private void destroyUIRoom()
    {
        if (_deathRoom != null)
            _deathRoom.destruct();
        _deathRoom = null;
        if (_roomCamera != null)
            _roomCamera.destruct();
        _roomCamera = null;
    }


    private void RespondToEngineState(ENGINESTATE newState)
    {
        // Only screens deriving from UI_Screen_DeathSquared_Base receive the new state.
        if (_currentScreen != null)
        {
            UI_Screen_DeathSquared_Base screen = _currentScreen as UI_Screen_DeathSquared_Base;
            if (screen != null)
            {
                screen.engineStateChanged(newState);
            }
        }

        switch (newState)
        {
            case ENGINESTATE.gameplay:

                break;
            case ENGINESTATE.failState:
                break;
            case ENGINESTATE.winState:
                break;
        }
    }

    public void setupUIScreen(bool isUsed)
    {
        if (isUsed)
        {
            // The null check keeps repeated calls from building a second room.
            if (_deathRoom == null)
            {
                createUIRoom();
            }
        }
        else
        {

            destroyUIRoom();

        }

    }

    public virtual void ReloadCurrentUIScreen()
    {
        // The type is read before closing. The screen is then reopened through the Type overload
        // below, which also plays the menu sound and recalculates the viewport. A current screen
        // is required.
        System.Type type = _currentScreen.GetType();
        _currentScreen.closeScreen();
        openUIScreen(type);

    }

    public override void openUIScreen<T>(string customInputVal = "")
    {
        TryPlayMenuSound();
        // Unlike the Type overload, this one does not rescale the vignette before opening.
        base.openUIScreen<T>(customInputVal);
    }

    public override void openUIScreen(System.Type inScreenClass, string customInputVal = "")
    {
        TryPlayMenuSound();
        RecalculateScreenViewport();
        base.openUIScreen(inScreenClass, customInputVal);
    }


    /// <summary>
    /// Runs before the base open, so it checks the screen being left. No sound plays outside the
    /// menu state or for other screen types. Otherwise it plays back when that screen's navigation
    /// is not forward, and forward only if the screen allows it.
    /// </summary>
    void TryPlayMenuSound()
    {
        if (AppMain.instance.currentState == MAINSTATE.menu && _currentScreen as UI_Screen_DeathSquared_Base != null)
        {
            if (_currentScreen != null && !(_currentScreen as UI_Screen_DeathSquared_Base).currentNavIsForward)
            {
                MGSoundManager.instance.playSoundByName(UnitySheetsData.Sound.ui_back, -1, 1);
            }
            else if ((_currentScreen as UI_Screen_DeathSquared_Base).playForwardSound)
            {
                MGSoundManager.instance.playSoundByName(UnitySheetsData.Sound.ui_forward, -1, 1);
            }
        }
    }

    public void RecalculateScreenViewport()
    {
        MGUIScreenBase.calculateViewPortScale();
        _vignette.sx = MGUIScreenBase.rightBorder / vignetteW2;
        _vignette.sy = MGUIScreenBase.topBorder / vignetteH2;
    }

    public IEnumerator RefreshVignetteRoutine()
    {
        // Waiting zero seconds still resumes on a later frame before the vignette is rescaled.
        yield return new WaitForSeconds(0);
        _vignette.sx = MGUIScreenBase.rightBorder / vignetteW2;
        _vignette.sy = MGUIScreenBase.topBorder / vignetteH2;
    }

    float currentScreenWidth;
    public override void Update()
    {
        if (!this.enabled)
        {
            return;
        }
        // Only a width change is detected; the stored width is first set in init.
        if (Screen.width != currentScreenWidth)
        {
            currentScreenWidth = Screen.width;
            RecalculateScreenViewport();
        }

        base.Update();
    }
}
