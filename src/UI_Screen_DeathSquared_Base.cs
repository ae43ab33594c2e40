/*
 * Base menu screen that builds a title, an optional background, a controller count and
 * back/settings buttons, and drives a yellow selection bar that follows whichever registered
 * object has controller focus. Each Update resizes the background and animates the bar through a
 * timed state (intro, moveUp, moveDown, outro, rest). While the screen is open, Update also
 * refreshes the controller count and sprite highlight frames, then polls the keyboard and every
 * Rewired player. Input goes to virtual handle* hooks, and direction input goes to
 * seekControllerFocusObj, which picks the nearest object in that direction from
 * _controllerUIObjects. createScreenArrangement clears that list, so navigation targets must be
 * added after it runs, and the bar only exists once createSelectionBar has been called.
 * updateOutro slides the screen left or right depending on whether handleCircle marked the last
 * navigation as backward.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Rewired;

public class UI_Screen_DeathSquared_Base : MGUIScreenBase
{
    /// <summary>
    /// Read-only view of the navigation direction: false after handleCircle, and reset to true by
    /// every createScreenArrangement.
    /// </summary>
    public bool currentNavIsForward { get { return _currentNavIsForwards; } }

    /// <summary>
    /// Object with controller focus. While it is null, the first direction input focuses list entry
    /// 0, whatever the direction.
    /// </summary>
    protected MGBaseObject _currentControllerObj;

    protected Color _transparent = new Color(1f, 1f, 1f, 0f);
    protected Color _halfTrans = new Color(1f, 1f, 1f, 0.5f);

    /// <summary>
    /// Bar state timer. Update adds UI delta time to the progress until it reaches the duration,
    /// then sets the state to rest and the duration to 0, which turns off the per-state animation
    /// block.
    /// </summary>
    private float _currentBarStateProgress = 0f;
    private float _currentBarStateDuration = 0.1f;
    private bool _currentNavIsForwards = true;

    private MGBaseObject _controllerIcon;

    /// <summary>
    /// _displayedControlNumCount starts at -1, which no joystick count equals, and Update compares
    /// it with the current count.
    /// </summary>
    private MGTextField _controlNumText;
    private int _displayedControlNumCount = -1;

    private Transform _actionButtonParent;

    /// <summary>
    /// Passed to UI_MenuSystem.setupUIScreen in createScreenArrangement.
    /// </summary>
    public bool useLivingHold = true;

    /// <summary>
    /// Shoulder and trigger flags are cleared at the start of every UpdateInput and set if any
    /// player holds the button that frame, so they reflect only the current frame.
    /// </summary>
    protected bool _leftShoulderDown = false;
    protected bool _leftTriggerDown = false;
    protected bool _rightShoulderDown = false;
    protected bool _rightTriggerDown = false;

    /// <summary>
    /// Auto-repeat: the buffer grows while any direction is held. Once it passes 0.6 a repeat fires
    /// and the buffer drops to 0.6 minus the threshold, so the next repeat comes threshold seconds
    /// later. Example: a first move on press, then one after about 0.6 s, then about every 0.1 s.
    /// </summary>
    private const float _dPadRepeatLimit = 0.6f;
    private float _dPadRepeatThreshold = 0.1f;
    private float _dpadAutoRepeaterBuffer = 0f;
    private float _dPadHoldTime = 0f;

    /// <summary>
    /// Focus candidates for seekControllerFocusObj and the sprite highlight loop. Null entries are
    /// skipped by both.
    /// </summary>
    protected List<MGBaseObject> _controllerUIObjects = new List<MGBaseObject>();
    protected bool _logController = false;
    private BAR_STATE _selectionBarState = BAR_STATE.intro;

    protected MGUIObject _selectionBar;
    /// <summary>
    /// Set to 100 * uiScale in createScreenArrangement and also used as the shared line height.
    /// </summary>
    protected float _selectionBarScale;
    /// <summary>
    /// A screenName of "//HIDE" hides the title text and its bar.
    /// </summary>
    protected string screenName = string.Empty;

    protected MGTextField _screenTitle;
    protected MGUIObject _screenTitleBar;

    /// <summary>
    /// Cleared each time seekControllerFocusObj runs; nothing in this class sets it true.
    /// </summary>
    protected bool useMouseMovement;

    /// <summary>
    /// Multiplies lineHeight in the bar's height easing. It is driven by the outro curves and
    /// restored to 1 when the outro completes.
    /// </summary>
    private float _selectionBarScaleModifier = 1f;

    /// <summary>
    /// Enables the outro phase, so closing runs updateOutro before the screen reaches the closed
    /// state.
    /// </summary>
    public override void init()
    {
        base.init();

        _useScreenOutro = true;

        requiresSolidClearFlag = false;
    }

    /// <summary>
    /// Order matters: the title must exist before createNumControllersDisplay or the button
    /// creators read _screenTitle. The controller list is cleared here, so subclasses register
    /// objects after calling this base method.
    /// </summary>
    protected override void createScreenArrangement()
    {
        base.createScreenArrangement();

        UI_MenuSystem.instance.showVignette();

        UI_MenuSystem.instance.setupUIScreen(useLivingHold);

        _currentNavIsForwards = true;

        createTitle();

        _controllerUIObjects.Clear();

        // Example: a uiScale of 0.5 gives a bar scale and line height of 50.
        _selectionBarScale = 100f * MGUIScreenBase.uiScale;
        SetLineHeight(_selectionBarScale);
    }

    private Vector3 lastMousePosition = Vector3.zero;

    /// <summary>
    /// Starts the bar in its intro state for 0.85 s before the base class opens the screen.
    /// </summary>
    public override void openScreen()
    {
        _currentBarStateProgress = 0f;
        _currentBarStateDuration = 0.85f;
        _selectionBarState = BAR_STATE.intro;

        lastMousePosition = Input.mousePosition;

        base.openScreen();
    }

    /// <summary>
    /// Clears focus and creates a bar three times rightBorder wide with sy 0. Update then grows its
    /// height toward lineHeight once something has focus.
    /// </summary>
    protected void createSelectionBar()
    {
        _currentControllerObj = null;

        _selectionBar = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        _selectionBar.setColor(DSColors.UIYellow);
        _selectionBar.sx = MGUIScreenBase.rightBorder * 3f;
        _selectionBar.sy = 0f;
        _selectionBar.z = 25f;
    }

    protected void SetLineHeight(float height)
    {
        // lineHeight is a static on MGUIScreenBase, so this value is shared rather than held per
        // screen.
        MGUIScreenBase.lineHeight = height;
    }

    protected bool useMouseToHighlightButton = true;

    protected void createTitle()
    {
        createTitle(DSColors.UIDarkGrey, DSColors.UIMediumGrey);
    }

    /// <summary>
    /// Destroys any previous title and bar so the method can be called again, for example with new
    /// colours. It places the text near the top-left border and puts the bar just below it.
    /// </summary>
    protected void createTitle(Color textColour, Color barColour, bool blinkAnimation = false)
    {
        if (_screenTitle != null)
        {
            Destroy(_screenTitle.gameObject);
        }

        if (_screenTitleBar != null)
        {
            Destroy(_screenTitleBar.gameObject);
        }

        _screenTitle = createText(screenName, DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, textColour, DTranslation.GetMediumFont());

        _screenTitle.x = leftBorder + leftPadding;
        _screenTitle.y = topBorder - MGUIScreenBase.GetScaled(70f);
        _screenTitle.z = -1000f;

        _screenTitleBar = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        _screenTitleBar.setColor(barColour);
        _screenTitleBar.sx = MGUIScreenBase.GetScaled(180f);
        _screenTitleBar.sy = 7f;
        _screenTitleBar.sz = 1f;

        _screenTitleBar.x = _screenTitle.x + _screenTitleBar.w2;
        _screenTitleBar.y = _screenTitle.y - (_screenTitle.h2) - (_screenTitleBar.h2) - MGUIScreenBase.GetScaled(10f);
        _screenTitleBar.z = -999f;

        // tx and ty are the target point passed to the bar's animation step.
        float tx = _screenTitleBar.x + _screenTitleBar.w2;
        float ty = _screenTitleBar.y;

        // Without blinkAnimation the title gets a position-offset animation on the easeOutLong
        // curve; with it, a scale animation on the flicker curve.
        if (!blinkAnimation)
        {
            _screenTitle.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B, 0f, 0f), DSAssets.DSAnimationValues.G_EaseDuration_C, 0f, DSAssets.DSCurves.easeOutLong);
        }
        else
        {
            _screenTitle.addScaleAnimation(new Vector3(0f, 0f, 0f), DSAssets.DSAnimationValues.G_EaseDuration_C, null, DSAssets.DSCurves.flicker);
        }

        _screenTitleBar.addAnimationStep(new Vector3(tx, ty, 0f), null, null, null, new Vector3(0f, _screenTitleBar.sy, 0f), null, null, null, DSAssets.DSAnimationValues.G_EaseDuration_C, null, DSAssets.DSCurves.easeOutLong);

        // Hidden titles are still created and positioned, so methods that read _screenTitle's
        // position keep working.
        _screenTitle.gameObject.SetActive(screenName != "//HIDE");
        _screenTitleBar.gameObject.SetActive(screenName != "//HIDE");
    }

    protected void FillTextField(MGTextField field, string str, float delay = 0, float rate = 1)
    {
        StartCoroutine(FillTextFieldRoutine(field, str, delay, rate));
    }

    /// <summary>
    /// Clears the field, waits for the delay, then each frame appends rate more characters.
    /// Example: "ABC" at rate 1 shows "A", "AB", "ABC" on three frames and then waits one more
    /// frame.
    /// </summary>
    private IEnumerator FillTextFieldRoutine(MGTextField field, string str, float delay = 0, float rate = 1)
    {
        field.setString(string.Empty); 

        if (delay > 0)
        {
            yield return new WaitForSeconds(delay);
        }
        int length = 0;
        int targetLength = str.Length;
        while (length < targetLength)
        {
            for (int i = 0; i < rate; i++)
            {
                length++;
                field.setString(str.Substring(0, length));
            }
            yield return 0;
        }
        yield return 0;
    }

    protected void EmptyTextField(MGTextField field, float delay = 0, int rate = 1)
    {
        StartCoroutine(EmptyTextFieldRoutine(field, delay, rate));
    }

    /// <summary>
    /// Reads the field's text only after the delay, then removes rate characters per frame.
    /// Mathf.Max keeps the length at or above zero. Example: "ABCD" at rate 3 shows "A" on one
    /// frame and "" on the next.
    /// </summary>
    private IEnumerator EmptyTextFieldRoutine(MGTextField field, float delay = 0, int rate = 1)
    {
        if (delay > 0)
        {
            yield return new WaitForSeconds(delay);
        }
        var str = field.currentString;
        int length = str.Length;
        while (length > 0)
        {
            for (int i = 0; i < rate; i++)
            {
                length = Mathf.Max(0, length - 1);
                field.setString(str.Substring(0, length));
            }
            yield return 0;
        }
        yield return 0;
    }


    protected void GrowBar(MGUIObject bar, float delay = 0, float rate = 1)
    {
        StartCoroutine(GrowBarRoutine(bar, delay, rate));
    }

    /// <summary>
    /// Takes the bar's current sx as the target and then zeros it, so callers set the final sx
    /// before calling. It grows by 1000 * rate per second of UI time and stops within 0.01 of the
    /// target without snapping. Example: a target of 500 at rate 1 takes about half a second.
    /// </summary>
    private IEnumerator GrowBarRoutine(MGUIObject bar, float delay = 0, float rate = 1)
    {
        float targetScale = bar.sx; 
        bar.sx = 0;
        if (delay > 0)
        {
            yield return new WaitForSeconds(delay);
        }
        while (bar.sx < targetScale - 0.01f)
        {
            bar.sx = Mathf.MoveTowards(bar.sx, targetScale, MGTime.deltaTimeUI * 1000f * rate);
            yield return 0;
        }
    }

    protected void ShrinkBar(MGUIObject bar, float delay = 0, float rate = 1)
    {
        StartCoroutine(ShrinkBarRoutine(bar, delay, rate));
    }

    /// <summary>
    /// Shrinks at 2000 * rate per second of UI time, then snaps sx to exactly 0.
    /// </summary>
    private IEnumerator ShrinkBarRoutine(MGUIObject bar, float delay = 0, float rate = 1)
    {
        if (delay > 0)
        {
            yield return new WaitForSeconds(delay);
        }
        while (bar.sx > 0.01f)
        {
             bar.sx = Mathf.MoveTowards(bar.sx, 0, MGTime.deltaTimeUI * 2000f * rate);
             yield return 0;
        }
        bar.sx = 0;
    }

    MGBaseObject _bg;
    /// <summary>
    /// Sizes the background from the borders with a 0.05 margin. Update repeats this every frame so
    /// the background follows border changes.
    /// </summary>
    protected void createBG()
    {
        _bg = createSprite("gMainBG");
        _bg.sx = rightBorder / _bg.w2 + 0.05f;
        _bg.sy = topBorder / _bg.h2 + 0.05f;

        _bg.z = 25f;
    }

    /// <summary>
    /// Empty hook for engine state changes.
    /// </summary>
    public virtual void engineStateChanged(ENGINESTATE newState)
    {
    }
    /// <summary>
    /// Destroys any earlier icon and text before rebuilding them, so repeated calls do not stack
    /// copies. It reads _screenTitle, so it must run after createTitle.
    /// </summary>
    protected void createNumControllersDisplay()
    {
        if (_controllerIcon != null)
        {
            Destroy(_controllerIcon.gameObject);
            _controllerIcon = null;
        }

        if (_controlNumText != null)
        {
            Destroy(_controlNumText.gameObject);
            _controlNumText = null;
        }

        _controllerIcon = createSprite("gControllerIcon");
        _controllerIcon.x = rightBorder - MGUIScreenBase.leftPadding + (_controllerIcon.w2);
        _controllerIcon.y = _screenTitle.y + (_screenTitle.h2) - (_controllerIcon.h2);
        _controllerIcon.z = -280f;

        // The "00" format pads the count to two digits, so 3 joysticks show as "03".
        _controlNumText = createText(ReInput.controllers.joystickCount.ToString("00"), DSAssets.FS_H05, MGTextField.hAlign.center, MGTextField.vAlign.center, DSColors.UIMediumDarkGrey, DSAssets.FontLink.BlenderHeavy);
        _controlNumText.x = _controllerIcon.x + _controllerIcon.w2 + _controlNumText.w2 + MGUIScreenBase.GetScaled(40f);
        _controlNumText.y = _controllerIcon.y;
        _controlNumText.z = -280f;
    }
    /// <summary>
    /// Places a back sprite left of the title. Its interaction fires only on the up phase and
    /// routes to handleCircle. The collider is enlarged to 200x200.
    /// </summary>
    public MGUIObject CreateBackButton()
    {
        MGUIObject backButton = createSprite("gMobileBack");
        backButton.setColor(DSColors.UIDarkGrey);
        backButton.name = "BACK";
        backButton.x = (_screenTitle.x - MGUIScreenBase.GetScaled(150f) - backButton.w2);
        backButton.y = _screenTitle.y;
        backButton.lz = -300f;
        this.setObjectInteraction(backButton, BackClicked, MGUIInteraction.interactionPhase.up);

        var backCol = backButton.GetComponent<BoxCollider>();
        backCol.size = new Vector3(200, 200, 1);
        return backButton;
    }
    public void BackClicked(MGUIInteraction uii)
    {
        handleCircle();
    }
    /// <summary>
    /// Registers for all interaction phases, and SettingsClicked acts only on the up phase.
    /// </summary>
    public void CreateSettingsButton()
    {
        MGUIObject settingsButton = createSprite("gMobileSettings");
        settingsButton.name = "Settings";
        settingsButton.x = rightBorder - (settingsButton.w2) - MGUIScreenBase.GetScaled(150f);
        settingsButton.y = _screenTitle.y;
        settingsButton.lz = -300f;
        this.setObjectInteraction(settingsButton, SettingsClicked, MGUIInteraction.interactionPhase.all);

        var settingsCol = settingsButton.GetComponent<BoxCollider>();
        settingsCol.size = new Vector3(200, 200, 1);
    }
    public void SettingsClicked(MGUIInteraction uii)
    {
        if (uii.currentPhase == MGUIInteraction.interactionPhase.up)
        {
            handleSelectButton();
        }
    }
    public void addToControllerObjects(MGUIObject obj)
    {
        _controllerUIObjects.Add(obj);
    }

    /// <summary>
    /// Moves focus in a direction and returns whether anything changed. With no focus it takes the
    /// first list entry. A horizontal push on a UIO_SelectorStackItem cycles its options instead of
    /// moving focus.
    /// </summary>
    protected virtual bool seekControllerFocusObj(Vector3 direction)
    {
        useMouseMovement = false;

        if (_currentControllerObj == null)
        {
            if (_controllerUIObjects.Count > 0)
            {
                _currentControllerObj = _controllerUIObjects[0];
                return true;
            }

            return false;
        }
        else
        {
            if (Mathf.Abs(direction.x) > 0.5f && _currentControllerObj != null)
            {
                UIO_SelectorStackItem s = _currentControllerObj as UIO_SelectorStackItem;
                if (s != null)
                {
                    // The cast turns the direction into -1 or 1 for cycleOptions, and that call's
                    // result becomes this method's result.
                    return s.cycleOptions((int)direction.x);
                }
            }
        }

        float closest = float.MaxValue;
        MGBaseObject closestObj = null;
        Vector3 v;
        float dot;
        float dist;

        // Scores each other object as its distance plus (1 - dot) * topBorder, so off-axis objects
        // pay a penalty. Objects with a dot of 0.1 or less (about 84 degrees or more off the
        // direction) are ignored. Example, moving up with topBorder 540: an object at (0, 200)
        // scores 200, while one at (200, 200) scores about 283 + 0.29 * 540 = 441.
        foreach (MGBaseObject cObj in _controllerUIObjects)
        {
            if (cObj != null)
            {
                if (_currentControllerObj != null)
                {
                    if (_currentControllerObj != cObj)
                    {
                        v = new Vector3(cObj.x - _currentControllerObj.x, cObj.y - _currentControllerObj.y, 0f);

                        dot = Mathf.Clamp(Vector3.Dot(direction, v.normalized), 0f, 1f);

                        if (Vector3.Dot(direction, v.normalized) > 0.1f)
                        {
                            dist = v.magnitude + (1f - dot) * topBorder;

                            if (dist < closest)
                            {
                                closest = dist;
                                closestObj = cObj;
                            }
                        }
                    }
                }
            }
        }

        // If no object lies in that direction, focus stays unchanged and the method returns false.
        if (closestObj != null)
        {
            if (_currentControllerObj != null)
            {
                _currentBarStateProgress = 0f;
                _currentBarStateDuration = DSAssets.DSAnimationValues.G_BarUpDownScaleDuration;

                // A move between objects at equal heights counts as moveDown.
                if (closestObj.y - _currentControllerObj.y > 0f)
                {
                    _selectionBarState = BAR_STATE.moveUp;
                }
                else
                {
                    _selectionBarState = BAR_STATE.moveDown;
                }

                MGSoundManager.instance.playSoundByName(UnitySheetsData.Sound.ui_scroll);
            }

            _currentControllerObj = closestObj;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Looks up the focused object's interaction by its collider's name (the GameObject's name),
    /// invokes it, and switches the bar to a 1.5 s outro state. Without a collider or a matching
    /// interaction nothing happens.
    /// </summary>
    protected virtual void handleX(int userId = -1)
    {
        if (_currentControllerObj != null)
        {
            Collider obj = _currentControllerObj.GetComponent<Collider>();
            if (obj == null)
            {
                return;
            }

            if (_interactions.ContainsKey(obj.name))
            {
                MGUIInteraction ui = _interactions[obj.name];

                if (ui.methodCall != null)
                {
                    ui.methodCall(ui);

                    _currentBarStateProgress = 0f;
                    _currentBarStateDuration = 1.5f;
                    _selectionBarState = BAR_STATE.outro;
                }
            }
        }
    }

    /// <summary>
    /// This is the only place navigation is marked backward, so overrides that skip the base call
    /// leave the outro sliding as if moving forward.
    /// </summary>
    protected virtual void handleCircle()
    {
        _currentNavIsForwards = false;
    }

    protected virtual void handleTriangle()
    {
    }

    protected virtual void handleSquare()
    {
    }

    protected virtual void handleStartBtn()
    {
    }

    #region Shoulders / triggers

    protected virtual void handleLeftTrigger()
    {
    }

    protected virtual void handleRightTrigger()
    {
    }

    #endregion

    protected virtual void handleSelectButton()
    {
    }

    /// <summary>
    /// Outro timeline in outro-timer time: slide from 0.04 to 0.14, all children except the bar
    /// hidden at 0.14, the bar hidden at 0.22, and the state set to closed at 0.32. Example: at
    /// 0.09 the percent is 0.5.
    /// </summary>
    protected override void updateOutro()
    {
        float bufferTime = 0.04f;
        float outroDurationTotal = 0.1f;
        float delayToPanelOutro = 0.08f;
        float panelOutTime = 0.1f;

        float percent = Mathf.Clamp(((_outroTimer - bufferTime) / outroDurationTotal), 0f, 1f);

        if (_currentNavIsForwards)
        {
            _selectionBarScaleModifier = DSAssets.DSCurves.selectionBarEnter.Evaluate(percent);
            // Forward navigation slides the screen toward x = -100; backward slides it toward
            // +100.
            this.x = -100f * DSAssets.DSCurves.easeIn.Evaluate(percent);
        }
        else
        {
            this.x = 100f * DSAssets.DSCurves.easeIn.Evaluate(percent);
            _selectionBarScaleModifier = DSAssets.DSCurves.selectionBarExit.Evaluate(percent);
        }

        if (_outroTimer >= (outroDurationTotal + bufferTime))
        {
            // The array also contains this screen's own component, which is why this is excluded
            // below, along with the bar, which outlives the other children.
            MGBaseObject[] objs = this.gameObject.GetComponentsInChildren<MGBaseObject>();

            foreach (MGBaseObject obj in objs)
            {
                if (obj != _selectionBar && obj != this)
                {
                    obj.gameObject.SetActive(false);
                }
            }
        }

        if (_outroTimer >= (outroDurationTotal + delayToPanelOutro + bufferTime))
        {
            if (_selectionBar != null)
            {
                _selectionBar.gameObject.SetActive(false);
            }
        }

        if (_outroTimer >= (outroDurationTotal + delayToPanelOutro + panelOutTime + bufferTime))
        {
            this.x = 0f;
            _selectionBarScaleModifier = 1f;

            setState(SCREEN_STATE.closed);
        }
    }

    /// <summary>
    /// Hook letting subclasses reject a player; the base accepts every player.
    /// </summary>
    protected virtual bool CanHandleX(Player p)
    {
        return true;
    }

    #region Navigation

    protected void BackClicked()
    {
        handleCircle();
    }
    protected void SettingsClicked()
    {
        handleSelectButton();
    }

    /// <summary>
    /// Sets focus directly, without the bar state change or scroll sound that
    /// seekControllerFocusObj triggers.
    /// </summary>
    public void SetSelectedObject(MGBaseObject obj)
    {
        _currentControllerObj = obj;
    }
    #endregion

    public bool playForwardSound = true;

    public override void Update()
    {
        base.Update();
        if (_bg != null)
        {
            _bg.sx = rightBorder / _bg.w2 + 0.05f;
            _bg.sy = topBorder / _bg.h2 + 0.05f;
        }

        // Per-state bar animation runs only while a bar state timer is active and both the bar and
        // a focus exist.
        if (_currentBarStateDuration > 0f)
        {
            if (_selectionBar != null && _currentControllerObj != null)
            {
                // p runs from 0 up to about 1 over the state's duration.
                float p = _currentBarStateProgress / _currentBarStateDuration;

                // Each frame moves the bar a fixed fraction of the remaining distance toward the
                // focused object.
                _selectionBar.y += (_currentControllerObj.y - _selectionBar.y) * DSAssets.DSAnimationValues.G_BarSpeedVertical;

                switch (_selectionBarState)
                {
                    case BAR_STATE.intro:
                        _selectionBar.sy = lineHeight + -500f * DSAssets.DSCurves.selectionBarScale.Evaluate(p);
                        break;
                    case BAR_STATE.moveDown:
                        _selectionBar.sy = lineHeight + 300f * DSAssets.DSCurves.selectionBarUpDownScale.Evaluate(p);

                        if (_selectionBar.y < _currentControllerObj.y - MGUIScreenBase.lineHeight / 2f + _selectionBar.h2)
                        {
                            _selectionBar.y = _currentControllerObj.y - MGUIScreenBase.lineHeight / 2f + _selectionBar.h2;
                        }

                        break;
                    case BAR_STATE.moveUp:
                        _selectionBar.sy = lineHeight + 300f * DSAssets.DSCurves.selectionBarUpDownScale.Evaluate(p);

                        if (_selectionBar.y > _currentControllerObj.y + MGUIScreenBase.lineHeight / 2f - _selectionBar.h2)
                        {
                            _selectionBar.y = _currentControllerObj.y + MGUIScreenBase.lineHeight / 2f - _selectionBar.h2;
                        }
                        break;
                    case BAR_STATE.outro:
                        break;
                    case BAR_STATE.rest:
                        break;
                }
            }
        }

        // This follows the state switch, so during a state the final sy ends halfway between the
        // state's value and lineHeight * modifier. Example with no state: sy 0 and lineHeight 100
        // give 50, 75, 87.5.
        if (_selectionBar != null)
        {
            if (_currentControllerObj != null)
            {
                _selectionBar.y = _currentControllerObj.y;
                _selectionBar.sy += ((lineHeight * _selectionBarScaleModifier) - _selectionBar.sy) * 0.5f;
            }
            else
            {
                // With no focus the bar collapses toward zero height and is never set below it.
                _selectionBar.sy = Mathf.Max(0f, _selectionBar.sy - Time.unscaledTime);
            }
        }

        if (_currentBarStateProgress < _currentBarStateDuration)
        {
            _currentBarStateProgress += MGTime.deltaTimeUI;
        }
        else
        {
            // When the timer expires the state becomes rest and the duration drops to 0, which
            // turns off the per-state block above.
            if (_selectionBarState != BAR_STATE.rest)
            {
                _selectionBarState = BAR_STATE.rest;
            }
            _currentBarStateDuration = 0f;
        }


        // Count refresh, stack syncing, highlighting and input all happen only while the screen is
        // open.
        if (_screenState == SCREEN_STATE.open)
        {
            #region Controller Count 
            if (_controlNumText != null)
            {
                // Rewrites the count and re-places the text, since its width can change with the
                // new string.
                if (_displayedControlNumCount != ReInput.controllers.joystickCount)
                {
                    _controlNumText.setString(ReInput.controllers.joystickCount.ToString("00"));

                    _controlNumText.x = _controllerIcon.x + _controllerIcon.w2 + _controlNumText.w2 + MGUIScreenBase.GetScaled(40f);
                }
            }
            #endregion

            // Keeps the parent stack's selection in step with the focused item every frame.
            if (_currentControllerObj != null)
            {
                UIO_SelectorStackItem s = _currentControllerObj as UIO_SelectorStackItem;

                if (s != null)
                {
                    if (s.parentStack != null)
                    {
                        s.parentStack.setSelectedItem(s);
                    }
                }
            }

            #region controller icon sprite current frame
            // Sprites show frame 1 when focused and frame 0 otherwise.
            foreach (MGBaseObject obj in _controllerUIObjects)
            {
                if (obj != null)
                {
                    if (obj.hasSprite)
                    {
                        if (_currentControllerObj == obj)
                        {
                            obj.sprite.setCurrentFrame(1);
                        }
                        else
                        {
                            obj.sprite.setCurrentFrame(0);
                        }
                    }
                }
            }
            #endregion

            UpdateInput();
        }
    }

    /// <summary>
    /// Polls the keyboard first, then each Rewired player. Every press calls a hook directly, so
    /// two players pressing the same button in one frame trigger it twice.
    /// </summary>
    private void UpdateInput()
    {
        _leftShoulderDown = false;
        _leftTriggerDown = false;

        _rightShoulderDown = false;
        _rightTriggerDown = false;

        bool buttonPressed = false;

        #region Keyboard
        if (Input.GetKeyDown(KeyCode.Return))
        {
            handleX(-1);
        }

        if (Input.GetKeyDown(KeyCode.Tab))
        {
            handleSelectButton();
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            handleCircle();
        }
        #region Arrow keys
        // A fresh arrow press moves focus once and sets buttonPressed, which skips every player's
        // stick handling this frame so the same move is not made twice.
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            seekControllerFocusObj(new Vector3(-1f, 0f, 0f));
            buttonPressed = true;
        }

        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            seekControllerFocusObj(new Vector3(1f, 0f, 0f));
            buttonPressed = true;
        }

        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            seekControllerFocusObj(new Vector3(0f, 1f, 0f));
            buttonPressed = true;
        }

        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            seekControllerFocusObj(new Vector3(0f, -1f, 0f));
            buttonPressed = true;
        }

        bool anyAxes = false;

        // Held arrows, d-pad buttons and sticks share one repeat buffer. Once any of them fires,
        // the buffer drops below the limit and only grows at the end of UpdateInput, so at most
        // one repeat fires per frame.
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            anyAxes = true;

            if (_dpadAutoRepeaterBuffer > _dPadRepeatLimit)
            {
                _dpadAutoRepeaterBuffer = _dPadRepeatLimit - _dPadRepeatThreshold;
                seekControllerFocusObj(new Vector3(-1f, 0f, 0f));
            }
        }

        if (Input.GetKey(KeyCode.RightArrow))
        {
            anyAxes = true;

            if (_dpadAutoRepeaterBuffer > _dPadRepeatLimit)
            {
                _dpadAutoRepeaterBuffer = _dPadRepeatLimit - _dPadRepeatThreshold;
                seekControllerFocusObj(new Vector3(1f, 0f, 0f));
            }
        }

        if (Input.GetKey(KeyCode.UpArrow))
        {
            anyAxes = true;

            if (_dpadAutoRepeaterBuffer > _dPadRepeatLimit)
            {
                _dpadAutoRepeaterBuffer = _dPadRepeatLimit - _dPadRepeatThreshold;
                seekControllerFocusObj(new Vector3(0f, 1f, 0f));
            }
        }

        if (Input.GetKey(KeyCode.DownArrow))
        {
            anyAxes = true;

            if (_dpadAutoRepeaterBuffer > _dPadRepeatLimit)
            {
                _dpadAutoRepeaterBuffer = _dPadRepeatLimit - _dPadRepeatThreshold;
                seekControllerFocusObj(new Vector3(0f, -1f, 0f));
            }
        }
        #endregion
        #endregion

        #region Joysticks

        foreach (Player p in ReInput.players.AllPlayers)
        {
            if (p.GetButton("LeftShoulder"))
            {
                _leftShoulderDown = true;
            }

            // Triggers call their hooks on the press frame only; the held flags are set separately
            // for subclasses to read.
            if (p.GetButtonDown("LeftTrigger"))
            {
                handleLeftTrigger();
            }
            if (p.GetButton("LeftTrigger"))
            {
                _leftTriggerDown = true;
            }
            if (p.GetButton("RightShoulder"))
            {
                _rightShoulderDown = true;
            }
            if (p.GetButtonDown("RightTrigger"))
            {
                handleRightTrigger();
            }
            if (p.GetButton("RightTrigger"))
            {
                _rightTriggerDown = true;
            }

            if (p.GetButtonDown("ActionX"))
            {
                handleX(-1);
            }
            if (p.GetButtonDown("ActionCircle"))
            {
                handleCircle();
            }
            if (p.GetButtonDown("ActionTriangle"))
            {
                handleTriangle();
            }
            if (p.GetButtonDown("ActionSquare"))
            {
                handleSquare();
            }
            if (p.GetButtonDown("Start"))
            {
                handleStartBtn();
            }
            if (p.GetButtonDown("Select"))
            {
                handleSelectButton();
            }

            // D-pad presses move focus immediately. On the press frame the repeat buffer is still
            // 0 while nothing was held before, so the held checks below do not add a second move.
            if (p.GetButtonDown("dpadLeft"))
            {
                seekControllerFocusObj(new Vector3(-1f, 0f, 0f));
            }
            if (p.GetButtonDown("dpadRight"))
            {
                seekControllerFocusObj(new Vector3(1f, 0f, 0f));
            }
            if (p.GetButtonDown("dpadUp"))
            {
                seekControllerFocusObj(new Vector3(0f, 1f, 0f));
            }
            if (p.GetButtonDown("dpadDown"))
            {
                seekControllerFocusObj(new Vector3(0f, -1f, 0f));
            }

            if (p.GetButton("dpadLeft"))
            {
                anyAxes = true;

                if (_dpadAutoRepeaterBuffer > _dPadRepeatLimit)
                {
                    _dpadAutoRepeaterBuffer = _dPadRepeatLimit - _dPadRepeatThreshold;
                    seekControllerFocusObj(new Vector3(-1f, 0f, 0f));
                }
            }
            if (p.GetButton("dpadRight"))
            {
                anyAxes = true;

                if (_dpadAutoRepeaterBuffer > _dPadRepeatLimit)
                {
                    _dpadAutoRepeaterBuffer = _dPadRepeatLimit - _dPadRepeatThreshold;
                    seekControllerFocusObj(new Vector3(1f, 0f, 0f));
                }
            }
            if (p.GetButton("dpadUp"))
            {
                anyAxes = true;

                if (_dpadAutoRepeaterBuffer > _dPadRepeatLimit)
                {
                    _dpadAutoRepeaterBuffer = _dPadRepeatLimit - _dPadRepeatThreshold;
                    seekControllerFocusObj(new Vector3(0f, 1f, 0f));
                }
            }
            if (p.GetButton("dpadDown"))
            {
                anyAxes = true;

                if (_dpadAutoRepeaterBuffer > _dPadRepeatLimit)
                {
                    _dpadAutoRepeaterBuffer = _dPadRepeatLimit - _dPadRepeatThreshold;
                    seekControllerFocusObj(new Vector3(0f, -1f, 0f));
                }
            }

            if (buttonPressed)
            {
                continue;
            }

            // Only the dominant stick axis is used, and a tie counts as horizontal. A push counts
            // as a first press when the axis was at most 0.01 on the previous frame; then it moves
            // at once, otherwise it waits for the repeat buffer.
            float v1 = p.GetAxis("Move Vertical");
            float h1 = p.GetAxis("Move Horizontal");

            bool vertical = Mathf.Abs(v1) > Mathf.Abs(h1);

            if (vertical && v1 != 0f)
            {
                float prev = Mathf.Abs(p.GetAxisPrev("Move Vertical"));
                bool axisFirstPress = prev <= 0.01f;
                anyAxes = true;
                if (v1 > 0f)
                {
                    if (axisFirstPress)
                    {
                        seekControllerFocusObj(new Vector3(0f, 1f, 0f));
                    }
                    else if (_dpadAutoRepeaterBuffer > _dPadRepeatLimit)
                    {
                        _dpadAutoRepeaterBuffer = _dPadRepeatLimit - _dPadRepeatThreshold;
                        seekControllerFocusObj(new Vector3(0f, 1f, 0f));
                    }
                }
                else
                {
                    if (axisFirstPress)
                    {
                        seekControllerFocusObj(new Vector3(0f, -1f, 0f));
                    }
                    else if (_dpadAutoRepeaterBuffer > _dPadRepeatLimit)
                    {
                        _dpadAutoRepeaterBuffer = _dPadRepeatLimit - _dPadRepeatThreshold;
                        seekControllerFocusObj(new Vector3(0f, -1f, 0f));
                    }
                }
            }

            if (!vertical && h1 != 0f)
            {
                float prev = Mathf.Abs(p.GetAxisPrev("Move Horizontal"));
                bool axisFirstPress = prev <= 0.01f;
                anyAxes = true;

                if (axisFirstPress)
                {
                    if (h1 > 0f)
                    {
                        seekControllerFocusObj(new Vector3(1f, 0f, 0f));
                    }
                    else
                    {
                        seekControllerFocusObj(new Vector3(-1f, 0f, 0f));
                    }
                }
                else
                {
                    if (h1 > 0f)
                    {
                        if (_dpadAutoRepeaterBuffer > _dPadRepeatLimit)
                        {
                            _dpadAutoRepeaterBuffer = _dPadRepeatLimit - _dPadRepeatThreshold;
                            seekControllerFocusObj(new Vector3(1f, 0f, 0f));
                        }
                    }
                    else
                    {
                        if (_dpadAutoRepeaterBuffer > _dPadRepeatLimit)
                        {
                            _dpadAutoRepeaterBuffer = _dPadRepeatLimit - _dPadRepeatThreshold;
                            seekControllerFocusObj(new Vector3(-1f, 0f, 0f));
                        }
                    }
                }
            }
        }

        // While any direction is held the buffer grows by UI delta time, and a hold longer than
        // 1.5 s or 3 s shortens repeats to 0.05 or 0.025 s. Releasing everything resets the
        // buffer, the hold time and the 0.1 s threshold.
        if (anyAxes)
        {
            _dpadAutoRepeaterBuffer += MGTime.deltaTimeUI;

            _dPadHoldTime += MGTime.deltaTime;
            if (_dPadHoldTime > 3f)
            {
                _dPadRepeatThreshold = 0.025f;
            }
            else if (_dPadHoldTime > 1.5f)
            {
                _dPadRepeatThreshold = 0.05f;
            }
        }
        else
        {
            _dPadHoldTime = 0f;
            _dPadRepeatThreshold = 0.1f;

            _dpadAutoRepeaterBuffer = 0f;
        }
        #endregion
    }
}
