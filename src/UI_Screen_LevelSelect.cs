/*
 * Shows the level list for the playlist named by customInputVal. A coroutine builds one button per
 * frame while a typed-out loading label and a blinking caret animate. Back, select, start and X
 * are ignored until that build finishes. A level is unlocked when the previous level has a
 * recorded time, but everything after the first level with no time stays locked. Every level is
 * unlocked for other list tags, or once the UnlockAllLevels flag is set. Clicking an unlocked row
 * stores its index and closes the screen, and setState starts the game on the close. Update also
 * drives mouse-drag scrolling with damping and bounce-back, keeps the pressed row in view, and
 * tracks two hidden input sequences that set UnlockAllLevels.
 */
using System.Collections;
using System.Collections.Generic;
using Rewired;
using UnityEngine;

public class UI_Screen_LevelSelect : UI_Screen_DeathSquared_Base
{
	private GAMETYPE _gameType;

	private List<DLevel> levels = new List<DLevel>();

	public static bool is4p;

	private List<MGUIObject> _levelObjects = new List<MGUIObject>();

	/// <summary>
	/// -1 means no level chosen; setState starts a game only when this is above -1.
	/// </summary>
	private int _pendingLevelSelected = -1;

	/// <summary>
	/// The y of the first row at build time; scrolling toward the top stops once the first row is
	/// back at or below it.
	/// </summary>
	private float _topObjectAnchorY;

	private MGBaseObject _btnContainer;

	private MGUIObject contentContainer;

	private MGUIObject loadingContainer;

	private MGTextField loadingText;

	private int loadingTextState;

	private float loadingStateTimer;

	/// <summary>
	/// The fraction of the remaining distance that ScrollToSelected closes each frame.
	/// </summary>
	private float _scrollSpeedLerp = 0.2f;

	private string listTag = string.Empty;

	private MGUIObject _maskFrame;

	private MGUIObject _maskFrameBottom;

	/// <summary>
	/// The current step in either hidden unlock sequence; Update resets it to 0 once
	/// _unlockSequencetimer runs out, 2.5 seconds after the last input.
	/// </summary>
	private int _unlockSequence;

	private float _unlockSequencetimer;

	private Coroutine listConstructRoutine;

	private float _blinkLength = 0.4f;

	private int loadingTextLength;

	private MGUIObject loadingTextCaret;

	private float blinkTimer;

	private bool constructingList;

	private float downScrollY;

	private int scrollingTouch = -1;

	/// <summary>
	/// scrollDir is multiplied by this each frame; a value of 10 decays to 9, then 8.1, and reaches
	/// the 0.1 cutoff after about 44 frames.
	/// </summary>
	private float scrollDamping = 0.9f;

	/// <summary>
	/// The scroll velocity in units per frame added to the button container's y; its sign comes
	/// from the vertical drag direction.
	/// </summary>
	private float scrollDir;

	private float bouncebackSpeed = 2000f;

	private Vector3 prevMousePos = Vector3.zero;

	/// <summary>
	/// The absolute value of the final yStack, used as the upper bound for the container's y in the
	/// bounce-back.
	/// </summary>
	private float containerHeight;

	public UI_Screen_LevelSelect()
	{
	}

	public override void init()
	{
		base.init();
		playForwardSound = false;
	}

	protected override void createScreenArrangement()
	{
		mobileGameplayUI.Instance.TogglePlayerBars(active: false);
		UI_MenuSystem.instance.ToggleUIPlayersVisible(visible: false);
		// This is assigned before the base call, so the title is already set when the base
		// arrangement runs.
		screenName = UnitySheetsData.Copy.txt_ui_selectLevel.GetCopy();
		base.createScreenArrangement();
		Cursor.visible = true;
		loadingTextLength = 0;
		blinkTimer = 0f;
		loadingStateTimer = 0f;
		_pendingLevelSelected = -1;
		CreateBackButton();
		CreateSettingsButton();
		createSelectionBar();
		_selectionBar.gameObject.SetActive(value: false);
		if (!string.IsNullOrEmpty(customInputVal))
		{
			listTag = customInputVal;
		}
		_logController = true;
		contentContainer = createObj<MGUIObject>("Content");
		loadingContainer = createObj<MGUIObject>("Loading");
		// A container left from an earlier arrangement is destroyed so rows are never stacked
		// twice.
		if (_btnContainer != null)
		{
			_btnContainer.destruct();
		}
		_btnContainer = createObj("btnContainer");
		_btnContainer.transform.SetParent(contentContainer.transform);
		_currentControllerObj = null;
		levels.Clear();
		_levelObjects.Clear();
		// The list is four-player when customInputVal contains "4" or "four", so "fourP" gives
		// fourP; anything else is two-player.
		_gameType = ((!customInputVal.Contains("4") && !customInputVal.Contains("four")) ? GAMETYPE.twoP : GAMETYPE.fourP);
		levels = DLevel.GetLevelPlaylist(customInputVal);
		MGUIObject timeIcon = createSprite("gTimeIcon");
		timeIcon.setColor(Color.white);
		timeIcon.s = 1f;
		// The time and skull icons sit at 40% and 50% of the screen width. Their colliders are
		// tripled so they are easy to tap for the hidden touch sequence.
		timeIcon.x = MGUIScreenBase.leftBorder + MGUIScreenBase.GetScaled(MGUIScreenBase.screenWidth * 0.4f) + timeIcon.w2;
		timeIcon.y = 520f;
		timeIcon.z = -270f;
		timeIcon.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B, 0f, 0f), DSAssets.DSAnimationValues.LS_FieldDuration, 0f, DSAssets.DSCurves.easeOutLong);
		timeIcon.transform.SetParent(contentContainer.transform);
		setObjectInteraction(timeIcon, TimeClicked);
		timeIcon.GetComponent<BoxCollider>().size *= 3f;
		MGUIObject skullIcon = createSprite("gSkullIcon");
		skullIcon.setColor(Color.white);
		skullIcon.s = 1f;
		skullIcon.x = MGUIScreenBase.leftBorder + MGUIScreenBase.GetScaled(MGUIScreenBase.screenWidth * 0.5f) + skullIcon.w2;
		skullIcon.y = 520f;
		skullIcon.z = -270f;
		skullIcon.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B, 0f, 0f), DSAssets.DSAnimationValues.LS_FieldDuration, 0f, DSAssets.DSCurves.easeOutLong);
		skullIcon.transform.SetParent(contentContainer.transform);
		setObjectInteraction(skullIcon, SkullClicked);
		skullIcon.GetComponent<BoxCollider>().size *= 3f;
		// The top mask's y and h2 decide where the first row starts. The bottom mask sets the
		// lowest point the last row is scrolled up to.
		_maskFrame = createObj<MGUIObject>(DSAssets.UIPrefabs.MaskingPlane);
		_maskFrame.s = 2100f;
		_maskFrame.sx = 5000f;
		_maskFrame.sy = 350f;
		_maskFrame.z = -200f;
		_maskFrame.y = 635f;
		_maskFrameBottom = createObj<MGUIObject>(DSAssets.UIPrefabs.MaskingPlane);
		_maskFrameBottom.s = 2100f;
		_maskFrameBottom.sx = 5000f;
		_maskFrameBottom.sy = 200f;
		_maskFrameBottom.z = -400f;
		_maskFrameBottom.y = -719f;
		// This static line height sets both the row spacing in the coroutine and the height of
		// each row's collider.
		MGUIScreenBase.lineHeight = 250f;
		MGUIObject loaderIcon = createSprite("Loader");
		loaderIcon.GetComponent<MGSpriteComponent>().framerate = 0.5f;
		loaderIcon.GetComponent<MGSpriteComponent>().loopAnimation = true;
		loaderIcon.transform.SetParent(loadingContainer.transform);
		loaderIcon.ly += loaderIcon.h2;
		loadingTextState = 0;
		loadingStateTimer = 0f;
		loadingText = createText(UnitySheetsData.Copy.txt_ui_loading.GetCopy(), DSAssets.FS_H2, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumDarkGrey, DTranslation.GetMediumFont());
		loadingText.transform.SetParent(loadingContainer.transform);
		loadingText.lx = 0f - loadingText.w2;
		loadingText.ly = loaderIcon.ly - loaderIcon.h2 - loadingText.h;
		// The label is first created with the full loading text so its width can centre it at -w2;
		// it is then emptied so Update can type it back in.
		loadingText.setString(string.Empty);
		loadingTextCaret = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
		loadingTextCaret.transform.SetParent(loadingContainer.transform);
		loadingTextCaret.setColor(DSColors.UIYellow);
		loadingTextCaret.sx = 15f;
		loadingTextCaret.sy = 65f;
		loadingTextCaret.sz = 1f;
		loadingTextCaret.ly = loadingText.ly;
		loadingTextCaret.z = -1f;
		listConstructRoutine = StartCoroutine(PopulateLevelListRoutine());
	}

	private IEnumerator PopulateLevelListRoutine()
	{
		MGBaseObject scrollLevel = null;
		constructingList = true;
		// The first row is placed below the top mask's lower edge by half a line height.
		float yStack = _maskFrame.y - _maskFrame.h2 - MGUIScreenBase.lineHeight / 2f;
		UIO_LevelSelectButton firstLevel = null;
		bool prevLevelPassed = false;
		// The loading indicator is only shown for playlists of 30 or more levels. The content
		// stays hidden until every row exists.
		if (levels.Count < 30)
		{
			loadingContainer.gameObject.SetActive(value: false);
		}
		contentContainer.gameObject.SetActive(value: false);
		// Times of [t, t, 0, t] unlock levels 1 to 3, since level 3 still follows a passed level.
		// Level 4 stays locked even though it has a time.
		bool reachedLastUnlockedLevel = false;
		for (int i = 0; i < levels.Count; i++)
		{
			DLevel level = levels[i];
			int levelNum = i + 1;
			// Gives a two-digit label for 1 to 9 ("01"), then plain numbers ("10").
			string levelNumber = ((levelNum <= 9) ? ("0" + levelNum) : levelNum.ToString());
			string lnumAndName = level.displayName;
			UIO_LevelSelectButton levelButton = createObj<UIO_LevelSelectButton>(level.prefabName);
			bool unlocked = prevLevelPassed || i == 0;
			if (reachedLastUnlockedLevel)
			{
				unlocked = false;
			}
			if (!reachedLastUnlockedLevel)
			{
				int levelTime = GE_Settings.getLevelTime(level.prefabName, UserDataManager.primaryUserId);
				if (levelTime <= 0)
				{
					reachedLastUnlockedLevel = true;
				}
			}
			// Any list tag other than twoP or fourP, or the saved UnlockAllLevels flag, overrides
			// the locking above.
			if ((listTag != "twoP" && listTag != "fourP") || UserDataManager.PrimaryUser.GetInt("UnlockAllLevels") == 1)
			{
				unlocked = true;
			}
			levelButton.setLevelData(levelNum, levelNumber, lnumAndName, level, _gameType, unlocked);
			levelButton.y = yStack;
			levelButton.levelIndex = i;
			// Rows descend by lineHeight plus lineGap.
			yStack -= MGUIScreenBase.lineHeight + MGUIScreenBase.lineGap;
			levelButton.transform.parent = _btnContainer.transform;
			addToControllerObjects(levelButton);
			if (i == 0)
			{
				_topObjectAnchorY = levelButton.y;
			}
			if (unlocked)
			{
				// Only unlocked rows get the click handler, which carries the row index as intVal.
				// Their collider is widened to 3000 so the whole line is clickable.
				setObjectInteraction(levelButton, LevelButtonClicked, MGUIInteraction.interactionPhase.all, 1.1f, string.Empty, i);
				levelButton.GetComponentInChildren<BoxCollider>().size = new Vector3(3000f, MGUIScreenBase.lineHeight, 1f);
			}
			// The scroll target starts as the first row and is replaced by the row whose prefab
			// matches the saved lastLevel.
			if (scrollLevel == null)
			{
				scrollLevel = levelButton;
			}
			if (UserDataManager.PrimaryUser.GetString("lastLevel") == level.prefabName)
			{
				scrollLevel = levelButton;
			}
			_levelObjects.Add(levelButton);
			prevLevelPassed = GE_Settings.getLevelTime(level.prefabName, UserDataManager.primaryUserId) > 0;
			if (i == 0)
			{
				firstLevel = levelButton;
			}
			// Yielding once per row spreads construction over frames so the loading animation in
			// Update keeps running.
			yield return 0;
		}
		contentContainer.gameObject.SetActive(value: true);
		_selectionBar.gameObject.SetActive(value: true);
		loadingContainer.gameObject.SetActive(value: false);
		constructingList = false;
		containerHeight = Mathf.Abs(yStack);
		if (ReInput.controllers.joystickCount > 0 && scrollLevel == null)
		{
			scrollLevel = firstLevel;
		}
		// A speed of 1 closes the whole gap in one call, so the list opens already scrolled to the
		// target row.
		ScrollToObject(scrollLevel, 1f);
	}

	/// <summary>
	/// On press, the row becomes _currentControllerObj, which ScrollToSelected follows. On release
	/// or click, a scroll speed above 3 is treated as a drag and only deselects. Otherwise an
	/// in-range index is stored and the screen closes. Releasing outside the row just deselects it.
	/// </summary>
	private void LevelButtonClicked(MGUIInteraction uii)
	{
		if (uii.currentPhase == MGUIInteraction.interactionPhase.up || uii.currentPhase == MGUIInteraction.interactionPhase.click)
		{
			if (Mathf.Abs(scrollDir) > 3f)
			{
				_currentControllerObj = null;
			}
			else if (levels != null && levels.Count > uii.intVal)
			{
				_pendingLevelSelected = uii.intVal;
				closeScreen();
			}
		}
		else if (uii.currentPhase == MGUIInteraction.interactionPhase.down)
		{
			downScrollY = _btnContainer.y;
			_currentControllerObj = uii.parentObj;
		}
		else if (uii.currentPhase == MGUIInteraction.interactionPhase.upOutside)
		{
			_currentControllerObj = null;
		}
	}

	protected override void setState(SCREEN_STATE inNewState)
	{
		// The game starts only on a real transition into closed with a pending level, and it
		// starts before the base state change runs.
		if (inNewState == SCREEN_STATE.closed && inNewState != _screenState && _pendingLevelSelected > -1)
		{
			AppMain.instance.setState(MAINSTATE.game);
			GE_Engine.instance.startGame(_gameType, _pendingLevelSelected, listTag);
		}
		base.setState(inNewState);
	}

	protected override void handleCircle()
	{
		if (!constructingList)
		{
			base.handleCircle();
			// The base back handling runs first, then mode select opens; both are skipped while
			// rows are still being built.
			UI_MenuSystem.instance.openUIScreen<UI_Screen_ModeSelect>();
		}
	}

	protected override void handleX(int userId = -1)
	{
		if (!constructingList)
		{
			base.handleX(userId);
		}
	}

	/// <summary>
	/// Each correct direction advances one step and returns; any other input falls through to the
	/// reset at the end. The full order is up, up, down, down, right, left, right, left, down. The
	/// last step sets UnlockAllLevels, opens mode select, and also resets.
	/// </summary>
	private void progressUnlockSequence(Vector2 dir)
	{
		_unlockSequencetimer = 2.5f;
		switch (_unlockSequence)
		{
		case 0:
			if (dir.y > 0f)
			{
				_unlockSequence++;
				return;
			}
			break;
		case 1:
			if (dir.y > 0f)
			{
				_unlockSequence++;
				return;
			}
			break;
		case 2:
			if (dir.y < 0f)
			{
				_unlockSequence++;
				return;
			}
			break;
		case 3:
			if (dir.y < 0f)
			{
				_unlockSequence++;
				return;
			}
			break;
		case 4:
			if (dir.x > 0f)
			{
				_unlockSequence++;
				return;
			}
			break;
		case 5:
			if (dir.x < 0f)
			{
				_unlockSequence++;
				return;
			}
			break;
		case 6:
			if (dir.x > 0f)
			{
				_unlockSequence++;
				return;
			}
			break;
		case 7:
			if (dir.x < 0f)
			{
				_unlockSequence++;
				return;
			}
			break;
		case 8:
			if (dir.y < 0f)
			{
				Debug.Log("UNLOCKED LEVELS");
				MGSoundManager.instance.playSoundByName(UnitySheetsData.Sound.win);
				UserDataManager.PrimaryUser.SetInt("UnlockAllLevels", 1);
				UI_MenuSystem.instance.openUIScreen<UI_Screen_ModeSelect>();
			}
			break;
		}
		_unlockSequence = 0;
	}

	private void TimeClicked(MGUIInteraction mguii)
	{
		if (mguii.currentPhase == MGUIInteraction.interactionPhase.down)
		{
			ProgressSequenceTouch(0);
		}
	}

	private void SkullClicked(MGUIInteraction mguii)
	{
		Debug.Log("SKULL CLICKED");
		if (mguii.currentPhase == MGUIInteraction.interactionPhase.down)
		{
			ProgressSequenceTouch(1);
		}
	}

	/// <summary>
	/// Same scheme for taps, where index 1 is the skull and 0 is the time icon. The order is skull,
	/// skull, skull, time, skull, time, skull.
	/// </summary>
	private void ProgressSequenceTouch(int index)
	{
		_unlockSequencetimer = 2.5f;
		Debug.Log(_unlockSequence + " | " + index);
		switch (_unlockSequence)
		{
		case 0:
			if (index == 1)
			{
				_unlockSequence++;
				return;
			}
			break;
		case 1:
			if (index == 1)
			{
				_unlockSequence++;
				return;
			}
			break;
		case 2:
			if (index == 1)
			{
				_unlockSequence++;
				return;
			}
			break;
		case 3:
			if (index == 0)
			{
				_unlockSequence++;
				return;
			}
			break;
		case 4:
			if (index == 1)
			{
				_unlockSequence++;
				return;
			}
			break;
		case 5:
			if (index == 0)
			{
				_unlockSequence++;
				return;
			}
			break;
		case 6:
			if (index == 1)
			{
				Debug.Log("UNLOCKED LEVELS");
				MGSoundManager.instance.playSoundByName(UnitySheetsData.Sound.win);
				UserDataManager.PrimaryUser.SetInt("UnlockAllLevels", 1);
				UI_MenuSystem.instance.openUIScreen<UI_Screen_ModeSelect>();
			}
			break;
		}
		_unlockSequence = 0;
	}

	public override void Update()
	{
		base.Update();
		_unlockSequencetimer -= MGTime.deltaTime;
		if (_unlockSequencetimer < 0f)
		{
			_unlockSequence = 0;
		}
		// Keyboard arrows are checked with the first player only, so a press counts once.
		bool checkKeys = true;
		foreach (Player player in ReInput.players.AllPlayers)
		{
			if (player.GetButtonDown("dpadLeft") || (checkKeys && Input.GetKeyDown(KeyCode.LeftArrow)))
			{
				progressUnlockSequence(new Vector2(-1f, 0f));
			}
			if (player.GetButtonDown("dpadRight") || (checkKeys && Input.GetKeyDown(KeyCode.RightArrow)))
			{
				progressUnlockSequence(new Vector2(1f, 0f));
			}
			if (player.GetButtonDown("dpadUp") || (checkKeys && Input.GetKeyDown(KeyCode.UpArrow)))
			{
				progressUnlockSequence(new Vector2(0f, 1f));
			}
			if (player.GetButtonDown("dpadDown") || (checkKeys && Input.GetKeyDown(KeyCode.DownArrow)))
			{
				progressUnlockSequence(new Vector2(0f, -1f));
			}
			checkKeys = false;
		}
		if (!constructingList)
		{
			ScrollToSelected(_scrollSpeedLerp);
		}
		else
		{
			loadingStateTimer += MGTime.deltaTime;
			// Every 0.01 seconds one more character of the loading text is shown, clamped at its
			// full length.
			if (loadingStateTimer >= 0.01f)
			{
				loadingTextLength = Mathf.Clamp(loadingTextLength + 1, 0, UnitySheetsData.Copy.txt_ui_loading.GetCopy().Length);
				string text = UnitySheetsData.Copy.txt_ui_loading.GetCopy().Substring(0, loadingTextLength);
				loadingText.setString(text);
				loadingStateTimer = 0f;
			}
			blinkTimer += MGTime.deltaTime;
			if (blinkTimer > _blinkLength)
			{
				blinkTimer = 0f;
				loadingTextCaret.gameObject.SetActive(!loadingTextCaret.gameObject.activeSelf);
			}
			// The caret tracks the typed text's right edge plus 20 scaled units, and toggles
			// visibility every _blinkLength seconds.
			loadingTextCaret.lx = loadingText.lx + loadingText.rendererWidth + MGUIScreenBase.GetScaled(20f);
		}
		if (constructingList)
		{
			return;
		}
		if (Input.GetMouseButtonDown(0))
		{
			prevMousePos = Input.mousePosition;
		}
		if (Input.GetMouseButton(0))
		{
			Vector3 dragDelta = Input.mousePosition - prevMousePos;
			// The drag speed is the full delta length, signed by vertical direction: a move of (3,
			// 4) gives +5, and (3, -4) gives -5.
			scrollDir = ((!(dragDelta.y > 0f)) ? (0f - dragDelta.magnitude) : dragDelta.magnitude);
			prevMousePos = Input.mousePosition;
		}
		// When the container leaves the 0 to containerHeight range, it is pulled back at a speed
		// proportional to the overshoot. At y -100 with a 0.016 s frame, the step is 0.016 × 2000
		// × 5 = 160, and MoveTowards clamps it to land exactly on 0.
		if (_btnContainer.y < 0f)
		{
			_btnContainer.y = Mathf.MoveTowards(_btnContainer.y, 0f, Time.unscaledDeltaTime * bouncebackSpeed * (Mathf.Abs(_btnContainer.y) * 0.05f));
		}
		else if (_btnContainer.y > containerHeight)
		{
			_btnContainer.y = Mathf.MoveTowards(_btnContainer.y, containerHeight, Time.unscaledDeltaTime * bouncebackSpeed * (Mathf.Abs(_btnContainer.y - containerHeight) * 0.05f));
		}
		// Tiny velocities are snapped to zero so the damping loop ends.
		if (Mathf.Abs(scrollDir) <= 0.1f)
		{
			scrollDir = 0f;
		}
		if (Mathf.Abs(scrollDir) > 0f)
		{
			_btnContainer.y += scrollDir;
			scrollDir *= scrollDamping;
		}
	}

	/// <summary>
	/// If the pressed row is above y 300 while the first row is above its anchor, or below -300
	/// while the last row is below the bottom limit, the container moves by speed times the gap.
	/// For example, a row at 400 with speed 0.2 gives (300 - 400) × 0.2 = -20 this frame.
	/// </summary>
	private void ScrollToSelected(float speed)
	{
		if (!isOpen)
		{
			return;
		}
		if (_maskFrameBottom == null)
		{
			return;
		}
		float lastRowLimitY = _maskFrameBottom.y + _maskFrameBottom.h2 + MGUIScreenBase.lineHeight;
		if (!(_currentControllerObj != null) || _levelObjects.Count <= 1)
		{
			return;
		}
		if (_currentControllerObj.y > 300f && _levelObjects[0].y > _topObjectAnchorY)
		{
			float shiftDown = 300f - _currentControllerObj.y;
			_btnContainer.y += shiftDown * speed;
		}
		if (_currentControllerObj.y < -300f && _levelObjects[_levelObjects.Count - 1].y < lastRowLimitY)
		{
			float shiftUp = -300f - _currentControllerObj.y;
			_btnContainer.y += shiftUp * speed;
		}
	}

	/// <summary>
	/// Works the same way as ScrollToSelected but for a given object; the coroutine calls it once
	/// with speed 1.
	/// </summary>
	private void ScrollToObject(MGBaseObject mgObj, float speed)
	{
		if (!isOpen)
		{
			return;
		}
		if (_maskFrameBottom == null)
		{
			return;
		}
		float lastRowLimitY = _maskFrameBottom.y + _maskFrameBottom.h2 + MGUIScreenBase.lineHeight;
		if (!(mgObj != null) || _levelObjects.Count <= 1)
		{
			return;
		}
		if (mgObj.y > 300f && _levelObjects[0].y > _topObjectAnchorY)
		{
			float shiftDown = 300f - mgObj.y;
			_btnContainer.y += shiftDown * speed;
		}
		if (mgObj.y < -300f && _levelObjects[_levelObjects.Count - 1].y < lastRowLimitY)
		{
			float shiftUp = -300f - mgObj.y;
			_btnContainer.y += shiftUp * speed;
		}
	}

	protected override void handleSelectButton()
	{
		if (!constructingList)
		{
			// This screen and its customInputVal are stored in UI_Screen_Settings' static fields
			// before that screen opens.
			UI_Screen_Settings.previousScreen = this;
			UI_Screen_Settings.prevScreenCustomInputVal = customInputVal;
			UI_MenuSystem.instance.openUIScreen<UI_Screen_Settings>();
		}
	}

	protected override void handleStartBtn()
	{
		if (!constructingList)
		{
			UI_Screen_Settings.previousScreen = this;
			UI_Screen_Settings.prevScreenCustomInputVal = customInputVal;
			UI_MenuSystem.instance.openUIScreen<UI_Screen_Settings>();
		}
	}
}
