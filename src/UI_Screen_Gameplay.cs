/*
 * The in-game HUD screen. createScreenArrangement builds a pause button, a hidden session death
 * counter, a full-screen fade quad and, in low quality mode only, a warning label, and Update then
 * drives them every frame. Every pause request goes through handleStartBtn, whether it comes from
 * the pause button, the select button, Escape or the app regaining focus. Update also blinks the
 * system overlay, jitters the big text, counts FPS and tracks room progress. Once StartFadeOut has
 * run, it fades the screen to dark grey and switches to the end credits. init stores the screen in
 * a static field that other code reads through instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class UI_Screen_Gameplay : UI_Screen_DeathSquared_Base
{

	/// <summary>
	/// Assigned on every init, so it holds whichever screen was initialised last.
	/// </summary>
	private static UI_Screen_Gameplay _instance;
	private List< MGBaseObject > _pauseStateItems;

	private MGTextField _superBigText;
	/// <summary>
	/// Base scale set in setBigText; Update adds up to 0.5 of random jitter on top of it every
	/// frame.
	/// </summary>
	private float _superBigTextScale = 1f;


    /// <summary>
    /// Room index last shown; createScreenArrangement resets it to -1 so any room index other than
    /// -1 triggers a refresh.
    /// </summary>
    private int _trackedProgress;
    private MGTextField _progressDisplay;

    /// <summary>
    /// While true, Update accumulates _endTimer and returns to the menu after two seconds.
    /// </summary>
    private bool _endTitleSequence;
    private float _endTimer;

	/// <summary>
	/// The system overlay alternates between this and _white33 to blink.
	/// </summary>
	private Color _white50 = new Color( 1f,1f,1f, 0.5f );
	private Color _white33 = new Color( 1f,1f,1f, 0.33f );

    private MGBaseObject _splitScreenDivide;

    /// <summary>
    /// When enabled, Update creates the FPS text on the first frame and starts counting on the
    /// next.
    /// </summary>
    private bool _showFPS = false;
    private MGTextField _fpsDisplay;
    private float _fpsTimer;
    private int _fpsCount;
    /// <summary>
    /// Grows while _rightShoulderDown is set and drops back to zero as soon as it is released.
    /// </summary>
    private float _rightShoulderTimer;

    private MGTextField _gameplaySystemOverlay;
    private float _gameplaySystemOverlayTimer;

    private MGUIObject _sessionDeathSkull;
    private MGTextField _sessionDeathCounter;
	/// <summary>
	/// Session death count last animated; Update compares it with GE_Settings.deathsInSession each
	/// frame.
	/// </summary>
	private int _displayedDeathsNum;

	/// <summary>
	/// Empty, invisible text that parents the skull and the counter, so the two scale as a single
	/// unit.
	/// </summary>
	private MGTextField _deathParent;

    private MGTextField _debugLevelTitle;

	/// <summary>
	/// Created only at quality level 0.
	/// </summary>
	private MGTextField lowQualityLabel;

    public MGUIObject fadeOutBG;

    private bool fadingOut;
    public bool isFadingOut { get { return fadingOut; } }

	/// <summary>
	/// A positive value counts down how long the counter stays visible, and a negative value runs
	/// the hide animation once and then sets it to 0. Starting at -1 makes that hide run on the
	/// first frame.
	/// </summary>
	private float _deathNumDisplayBuffer = -1f;

    #region utils

    /// <summary>
    /// The list is created here so that destructObjects can clear it later.
    /// </summary>
    public override void init() {
        base.init();
        _instance = this;
        useLivingHold = false;


        _pauseStateItems = new List< MGBaseObject >();

        _useScreenOutro = false;
		
    }

    public static UI_Screen_Gameplay instance
    {
        get
        {
            return _instance;
        }
    }

    protected override void createScreenArrangement() {

        mobileGameplayUI.Instance.TogglePlayerBars(true);
		
        screenName = "//HIDE";

        base.createScreenArrangement();
		
        UI_MenuSystem.ButtonPrompts.HideButtonPrompts();

        UI_MenuSystem.instance.hideVignette();

        // These are reset every time the arrangement is rebuilt, so the room display and the end
        // sequence start fresh.
        _trackedProgress = -1;
        _endTimer = 0f;
        _endTitleSequence = false;

        Color _wColor = Color.white;
        _wColor.a = 0.18f;

        // Color.white * 0f has zero alpha, so the skull and counter start invisible until a death
        // animates them in.
        _sessionDeathSkull = createSprite("gSkullLarge");
        _sessionDeathSkull.x = rightBorder - GetScaled(250f);
		_sessionDeathSkull.y = topBorder - GetScaled(75f);
        _sessionDeathSkull.s = 0.72f;
		_sessionDeathSkull.setColor(Color.white * 0f);

        _sessionDeathCounter = createText("00", DSAssets.FS_H05, MGTextField.hAlign.left, MGTextField.vAlign.center,  Color.white * 0f, DSAssets.FontLink.BlenderHeavy );
        // Places the counter to the right of the skull, using the skull's w2 plus 35% of the
        // counter's own w2.
        _sessionDeathCounter.x = _sessionDeathSkull.x + _sessionDeathSkull.w2 + _sessionDeathCounter.w2 * 0.35f;
        _sessionDeathCounter.y = _sessionDeathSkull.y;
        

        // rescaling
        _deathParent = createText(string.Empty, DSAssets.FS_H05, MGTextField.hAlign.left, MGTextField.vAlign.center, Color.white * 0f);
        // The parent sits at the midpoint between skull and counter, so changes to its scale act
        // around the pair's centre.
        _deathParent.x = (_sessionDeathSkull.x + _sessionDeathCounter.x) / 2f;
        _deathParent.y = (_sessionDeathSkull.y + _sessionDeathCounter.y) / 2f;        

        _sessionDeathSkull.transform.SetParent(_deathParent.transform);
        _sessionDeathCounter.transform.SetParent(_deathParent.transform);

        // Starts at zero; the death animation in Update later passes Vector3.zero and Vector3.one
        // for this parent.
        _deathParent.s = 0f;

        MGUIObject _pauseButton = createSprite("gMobilePause");
        _pauseButton.name = "PAUSE";
        _pauseButton.x = leftBorder + _pauseButton.w2 + GetScaled(150f);
        _pauseButton.y = topBorder - _pauseButton.h2 - GetScaled(50f);
        // Fires PauseClicked when the touch is released.
        setObjectInteraction(_pauseButton, PauseClicked, MGUIInteraction.interactionPhase.up, 1, "");

		BoxCollider bc = _pauseButton.GetComponent<BoxCollider>();

		// A fixed 200 by 200 collider, independent of the sprite's size, sets the tappable area.
		bc.size = new Vector3( 200f, 200f, 1f );

        #region fadeout

        // A huge square placed at z -10, kept transparent until StartFadeOut.
        fadeOutBG = this.createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        fadeOutBG.LPZ();
        fadeOutBG.z = -10f;
        fadeOutBG.s = 5000f;
        fadeOutBG.setColor(Color.clear);
        fadingOut = false;
        #endregion

		// Hard coded way to ensure the player is aware of low quality mode
		if( QualitySettings.GetQualityLevel() == 0 ) {

			this.lowQualityLabel = this.createText( "[LOW QUALITY MODE ENABLED]", 34f,
				MGTextField.hAlign.left, MGTextField.vAlign.top, new Color( 1f, 1f, 0f, 0.75f ),
				DSAssets.FontLink.BlenderHeavy );

			// Placed 20 scaled units in from the bottom-left corner.
			this.lowQualityLabel.x = MGUIScreenBase.leftBorder + MGUIScreenBase.GetScaled( 20f );
			this.lowQualityLabel.y = MGUIScreenBase.bottomBorder + MGUIScreenBase.GetScaled( 20f );
		}
	}

    private void PauseClicked(MGUIInteraction mguii) {
        handleStartBtn();
    }

    #endregion

    // Gameplay specific

    public override void engineStateChanged( ENGINESTATE newState )
    {
		// Any state change first removes the big text; the cases themselves do nothing further.
		clearAllBigText();
        switch ( newState )
        {
            case ENGINESTATE.gameplay:
            {
                
                break;
            }

            case ENGINESTATE.failState:
            {
                break;
            }

            case ENGINESTATE.winState:
            {
                
                break;
            }
            default:
            {
                break;
            }
        }
    }

    public void setDeath() {

    }

	public void clearAllBigText() {

        if ( _superBigText != null ) {

            _superBigText.destruct();
			
        }
    }

    public void clearOverlays() {

        if ( _gameplaySystemOverlay != null ) {

            _gameplaySystemOverlay.destruct();
        }
    }

    /// <summary>
    /// Does not remove an earlier overlay; clearOverlays does that.
    /// </summary>
    public void setGameplaySystemOverlay( string inString ) {

        _gameplaySystemOverlay = createText( inString,
                                             DSAssets.FS_H3,
                                             MGTextField.hAlign.center,
                                             MGTextField.vAlign.center,
                                             new Color(1f,1f,1f,0.5f ));

        _gameplaySystemOverlay.x = 0f;
        _gameplaySystemOverlay.y = topBorder - _gameplaySystemOverlay.h2 - 100f;
    }

	/// <summary>
	/// Replaces any current big text.
	/// </summary>
	private void setBigText( string msg ) {

        if ( _superBigText != null )
        {
            _superBigText.destruct();
        }


        _superBigText = createText( msg, DSAssets.FS_B2, MGTextField.hAlign.center, MGTextField.vAlign.center, Color.white );
        // The scale is 75% of rightBorder divided by the base width, so rightBorder 960 and baseW
        // 480 give 1.5.
        _superBigTextScale = (rightBorder / _superBigText.baseW) * 0.75f;
        _superBigText.x = 0f;
        _superBigText.y = topBorder - _superBigText.h2 - 200f;
    }

    public override void destructObjects() {
        base.destructObjects();

        if ( _pauseStateItems != null ) {

            _pauseStateItems.Clear();
        }
    }

    public override bool handleDown( int tID, Vector3 tPosition )
    {
        base.handleDown( tID, tPosition );

        return false;
    }

    public override bool handleMoved( Vector3 tVec, int tID, Vector3 tPosition ) {

        base.handleMoved( tVec, tID, tPosition );

        return false;

    }

    public override bool handleUp( int tID, Vector3 tPosition ) {
        base.handleUp( tID, tPosition );

        return false;

    }

    /// <summary>
    /// Characters and time are frozen and subtitles hidden before the pause screen opens.
    /// </summary>
    protected override void handleStartBtn() {

        GE_Engine.instance.PauseCharacters();
        MGTime.Pause();
        if ( UIO_Subtitles.Instance != null ) { UIO_Subtitles.Instance.HideSubtitles(); }

        UI_MenuSystem.instance.openUIScreen<UI_Screen_Pause>("");
    }

    protected override void handleSelectButton() {

        handleStartBtn();
    }

    #region splitscreen

    public void showSplitScreenDivide() {
        
        // Removing any previous divide first keeps just one on screen.
        removeSplitScreenDivide();
        _splitScreenDivide = createSprite("gSplitScreenDivide");
        _splitScreenDivide.sy = 2f;
        
        
    }

    public void removeSplitScreenDivide() {
        if (_splitScreenDivide != null) {
            _splitScreenDivide.destruct();
        }
    }
	#endregion

    // Update

    public void StartFadeOut() {
		
		// Sets dark grey at alpha 0, so the Lerp in Update starts from a transparent colour of the
		// same hue.
		fadeOutBG.setColor(new Color( DSColors.UIDarkestGrey.r, DSColors.UIDarkestGrey.g, DSColors.UIDarkestGrey.b, 0f));
        fadingOut = true;
    }

    public override void Update() {
		
        base.Update();
		
        if (fadingOut) {
			
			// Each frame closes deltaTime * 0.5 of the remaining gap, about 0.83% at 60 fps, so
			// alpha only approaches 1.
			fadeOutBG.setColor(Color.Lerp(fadeOutBG.currentColor, DSColors.UIDarkestGrey, MGTime.deltaTime * 0.5f));
			
			// Once alpha is within 0.01 of 1, the game moves to the end credits, with "good" or
			// "bad" chosen by finalGoodEnding. This repeats on every frame the condition stays
			// true.
			if ( 1f - fadeOutBG.currentColor.a < 0.01f ) {
				
				if ( GE_Engine.instance.finalGoodEnding ) {
					AppMain.instance.setState( MAINSTATE.menu, typeof(UI_Screen_EndCredits), "good" );
				}
				else {
					AppMain.instance.setState( MAINSTATE.menu, typeof(UI_Screen_EndCredits), "bad" );
				}
			}
        }
		
		
		if( _gameplaySystemOverlay != null ) {
		
			_gameplaySystemOverlayTimer += MGTime.deltaTime;
			
			// The timer times 25, truncated and taken mod 6, gives values 0-2 for 33% and 3-5 for
			// 50%, a 0.24 s cycle. For example, 0.13 s gives 3.25, then 3, so 50%.
			if( ( (int)( _gameplaySystemOverlayTimer * 25f ) % 6 ) >= 3 ) {
				
				_gameplaySystemOverlay.setColor( _white50 );
			}
			else {
				
				_gameplaySystemOverlay.setColor( _white33 );
			}
		}

		// Show number of deaths
		if( AppMain.instance.displayDeathCounter ) {
			// Animates only when the session death count has changed and is non-zero.
			if( _displayedDeathsNum != GE_Settings.deathsInSession && GE_Settings.deathsInSession != 0 ) {
				
				_sessionDeathSkull.addAnimationStep( null, null, null, null, null, null, null, DSColors.UILightGrey * 1f, DSAssets.DSAnimationValues.GP_SkullAnimationDuration,  null, DSAssets.DSCurves.bounceUp );	
				_sessionDeathCounter.addAnimationStep( null, null, null, null, null, null, null, DSColors.UILightGrey * 1f, DSAssets.DSAnimationValues.GP_SkullAnimationDuration, null, DSAssets.DSCurves.bounceUp );
				_deathParent.addAnimationStep( null, null, null, null, Vector3.zero, Vector3.one, null, null, DSAssets.DSAnimationValues.GP_SkullAnimationDuration, null, DSAssets.DSCurves.bounceUp );

				_deathNumDisplayBuffer = DSAssets.DSAnimationValues.GP_SkullWaitDuration;
				_displayedDeathsNum = GE_Settings.deathsInSession;
				// Shows the total deaths, not the session count, padded to two digits: 7 becomes
				// "07" and 123 stays "123".
				_sessionDeathCounter.setString( GE_Settings.totalDeaths.ToString("00"));
			}
			
			if(_sessionDeathCounter.currentString == string.Empty ) {

				_sessionDeathCounter.setString( "00" );
			}

			if( _deathNumDisplayBuffer > 0 ) {

				// Counts down in UI time while the counter is held visible.
				_deathNumDisplayBuffer -= MGTime.deltaTimeUI;
			}
			else if( _deathNumDisplayBuffer < 0 ) {

				// Fades both back to transparent once the hold has run out.
				_sessionDeathSkull.addAnimationStep( DSColors.UILightGrey * 0f, 1f, null, null );
				_sessionDeathCounter.addAnimationStep( DSColors.UILightGrey * 0f, 1f, null, null );

				_deathNumDisplayBuffer = 0f;
			}
		}
		
		// FPS Counter
        if ( _showFPS ) {
            if ( _fpsDisplay == null ) {
                _fpsDisplay = createText( "FPS:0", DSAssets.FS_B2, MGTextField.hAlign.center, MGTextField.vAlign.center, new Color( 1f, 1f, 1f, 0.5f ) );
                _fpsDisplay.x = rightBorder - _fpsDisplay.w2 - GetScaled( 100f );
                _fpsDisplay.y = topBorder - _fpsDisplay.h2 - 5f;

            } else {
                // Counts frames until more than a second has passed, then shows the count: 61
                // frames in 1.01 s shows "FPS: 61".
                _fpsTimer += MGTime.deltaTimeUI;
                _fpsCount++;
                
                if ( _fpsTimer > 1f ) {
                    _fpsDisplay.setString( "FPS: " + _fpsCount );
                    _fpsDisplay.x = rightBorder - _fpsDisplay.w2 - GetScaled( 100f );
                    _fpsTimer = 0;
                    _fpsCount = 0;
                }
            }
        }

        // Uses game time, unlike the UI-time counters above.
        if ( _rightShoulderDown ) {
            _rightShoulderTimer += MGTime.deltaTime;

        } else {
            _rightShoulderTimer = 0f;
        }

        // Room numbers are shown one-based: roomNum 0 shows "ROOM  1" and "TEST 01".
        if (( _progressDisplay != null ) && ( _trackedProgress != GE_Engine.instance.roomNum )) {
            _trackedProgress = GE_Engine.instance.roomNum;
            _progressDisplay.setString( "ROOM  " + (_trackedProgress + 1) );
            _screenTitle.setString("TEST " + (_trackedProgress + 1).ToString("00"));
        }

		if( Input.GetKeyDown( KeyCode.Escape ) ) {
			
			handleStartBtn();
		}

        if ( _superBigText != null ) {
            // The scale jitters randomly, and roughly one frame in four tints the mesh red.
            _superBigText.s = _superBigTextScale + (UnityEngine.Random.value * 0.5f);
            MGMeshUtil.setMeshColor( _superBigText.gameObject, ((UnityEngine.Random.value > 0.75f) ? Color.red : Color.white), false, false );
        }

        if ( _endTitleSequence ) {
            _endTimer += MGTime.deltaTime;

            // Returns to the menu after two seconds of game time.
            if ( _endTimer > 2f ) {
                AppMain.instance.setState( MAINSTATE.menu, null, "" );
            }
        }
    }

    //----------------------------------------------------------------------------------------------------
    //----------------------------------------------------------------------------------------------------
    private void OnApplicationFocus(bool focus) {

        if ( focus ) {
            //Resuming a frame after because otherwise the subtitles way too aggressively
            StartCoroutine(OnApplicationResume());
        }
    }

    /// <summary>
    /// Pauses at once, waits two frames (each yield return 0 waits one frame), then opens the pause
    /// screen.
    /// </summary>
    private IEnumerator OnApplicationResume() {
        GE_Engine.instance.PauseCharacters();
        MGTime.Pause();
        if ( UIO_Subtitles.Instance != null ) { UIO_Subtitles.Instance.HideSubtitles(); }

        yield return 0;
        yield return 0;

        UI_MenuSystem.instance.openUIScreen<UI_Screen_Pause>("");
    }
}
