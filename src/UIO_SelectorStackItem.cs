/*
 * One row of the selector stack: a title text plus, by itemType, a slider bar with a sliding
 * block, a value text with a rollover arrow, or a value text between two arrows. The stack fills
 * the public fields first; buildItem then creates the visuals once. changeLabelTo only updates the
 * shown value. cycleOptions and SetCycleIndex also save the index under parentID_selectionID and
 * move the slider block. cycleOptions also mirrors the value under dataID and fires onCycle.
 * Pointer phases go through OnInteraction to the parent stack, which calls Select and Deselect to
 * drive the highlight visuals.
 */
using UnityEngine;

public class UIO_SelectorStackItem : MGUIObject
{
    /// <summary>
    /// Raised by cycleOptions only after a nonzero step that stayed in range.
    /// </summary>
    public delegate void OnCycle();

    public enum StackItemType
    {
        Button,
        Slider,
        Toggle
    }

    /// <summary>
    /// Set by the stack on creation; OnInteraction and Select reach the stack and screen through
    /// it.
    /// </summary>
    public UIO_SelectorStack parentStack;

    /// <summary>
    /// Row identifier, shown as the title text and used as the second part of the save key
    /// parentID_selectionID.
    /// </summary>
    public string selectionID = string.Empty;

    public string parentID = string.Empty;

    /// <summary>
    /// Optional extra save key; when it is non-empty, cycleOptions also stores the value under it.
    /// </summary>
    public string dataID = string.Empty;

    /// <summary>
    /// Values to cycle through; with fewer than two cycleOptions does nothing, and with none no
    /// title text is created.
    /// </summary>
    public string[] labelArray = new string[0];

    public string currentLabel = string.Empty;

    /// <summary>
    /// Used as the collider height; -1 until the stack assigns it.
    /// </summary>
    public float lineHeight = -1f;

    public float gap = -1f;

    public int currentCycleIndex;

    /// <summary>
    /// Whether the arrow appears when a rollover row is selected.
    /// </summary>
    public bool showArrow = true;

    public System.Action<MGUIInteraction> callback;

    public StackItemType itemType = StackItemType.Slider;

    public float textSize = DSAssets.FS_H4;

    /// <summary>
    /// Starting index, clamped to the last label in buildItem.
    /// </summary>
    public int defaultSetting;

    /// <summary>
    /// When set, Select shows label 0 and Deselect shows label 1. Only Button rows create the
    /// _arrow this path toggles.
    /// </summary>
    public bool showTextRollover;

    /// <summary>
    /// Height the slider block eases toward in Update; Select sets it to 60 and Deselect to 10.
    /// </summary>
    private float sliderBlockScale = 100f;

    /// <summary>
    /// Per-second easing rate for that height.
    /// </summary>
    private float sliderBlockScaleSpeed = 20f;

    public MGTextField _stringField;

    public MGTextField _valueField;

    private MGUIObject _sliderBar;

    public MGUIObject sliderBlock;

    private MGBaseObject _arrow;

    private MGBaseObject _arrowToggleLeft;

    private MGBaseObject _arrowToggleRight;

    /// <summary>
    /// Block x before a move, used to animate from the old position to the new one.
    /// </summary>
    private float slideXPos;

    /// <summary>
    /// Set by Select and Deselect; the stack's GetCurrentSelectedItem reads it.
    /// </summary>
    public bool selected;

    private float leftStringStart
    {
        get
        {
            return MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding + 135f;
        }
    }

    public bool isSettingsOption;

    /// <summary>
    /// Voice played after a successful cycle when non-empty.
    /// </summary>
    public string cycleVoiceID;

    public TMPro.TMP_FontAsset fontOverride;

    public OnCycle onCycle;

    public override void init()
    {
        base.init();
    }

    /// <summary>
    /// Centred on the row, lineHeight tall and 100 times the screen width wide, so a click anywhere
    /// along the row hits it.
    /// </summary>
    public override BoxCollider addCustomBoxCollider()
    {
        BoxCollider boxCollider = gameObject.AddComponent<BoxCollider>();
        boxCollider.center = new Vector3(0f, 0f, 0f);
        boxCollider.size = new Vector3(Screen.width * 100, lineHeight, 1f);
        return boxCollider;
    }

    /// <summary>
    /// Down highlights this row. Up and click run the callback, and up then clears the highlight;
    /// releasing outside only clears it. Other phases are ignored.
    /// </summary>
    public void OnInteraction(MGUIInteraction uii)
    {
        if (uii.currentPhase == MGUIInteraction.interactionPhase.up || uii.currentPhase == MGUIInteraction.interactionPhase.click)
        {
            callback(uii);
            if (uii.currentPhase == MGUIInteraction.interactionPhase.up)
            {
                parentStack.setSelectedItem(null);
            }
        }
        else if (uii.currentPhase == MGUIInteraction.interactionPhase.down)
        {
            parentStack.setSelectedItem(this);
        }
        else if(uii.currentPhase == MGUIInteraction.interactionPhase.upOutside)
        {
            parentStack.setSelectedItem(null);
        }
    }

    /// <summary>
    /// The starting index is clamped to the last label: defaultSetting 5 with three labels shows
    /// label 2. With no labels, currentLabel stays empty.
    /// </summary>
    public virtual void buildItem()
    {
        currentCycleIndex = defaultSetting;
        string title = string.Empty;
        if (labelArray.Length > 0)
        {
            if (currentCycleIndex >= labelArray.Length)
            {
                currentCycleIndex = labelArray.Length - 1;
            }
            currentLabel = labelArray[currentCycleIndex];
            title = selectionID;
        }
        else
        {
            title = selectionID;
        }
        // The title text exists only when there are labels, so ToggleAutoSizeFont and
        // AddBackground rely on a row with labels.
        if (labelArray.Length > 0)
        {
            _stringField = _uiScreen.createText(title, textSize, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkerGrey, (fontOverride != null) ? fontOverride : DSAssets.FontLink.BlenderMedium, 100f);
            _stringField.transform.parent = base.transform;
            _stringField.LPZ();
            _stringField.x = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding;
        }
        // The bar is 1000 wide and starts 700 scaled units right of the left border, and the block
        // sits in front of it. cycleOptions(0) moves the block to the current index; it also saves
        // the index and plays the scroll sound. With fewer than two labels it returns early and
        // the block stays at the bar's centre.
        if (itemType == StackItemType.Slider)
        {
            _sliderBar = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
            _sliderBar.name = "_sliderBar";
            _sliderBar.setColor(DSColors.UILightGrey);
            _sliderBar.sx = 1000f;
            _sliderBar.sy = 10f;
            _sliderBar.sz = 1f;
            _sliderBar.x = MGUIScreenBase.leftBorder + MGUIScreenBase.GetScaled(700f) + _sliderBar.w2;
            _sliderBar.ly = 0f;
            _sliderBar.lz = -5f;
            sliderBlock = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
            sliderBlock.setColor(DSColors.UIDarkGrey);
            sliderBlock.sx = 40f;
            sliderBlock.sy = 60f;
            sliderBlock.sz = 1f;
            sliderBlock.lx = _sliderBar.lx;
            sliderBlock.ly = _sliderBar.ly;
            sliderBlock.lz = -10f;
            cycleOptions(0);
        }
        else if (itemType == StackItemType.Button)
        {
            // The value text sits at local x 550 and its colour is kept as the one Deselect
            // returns to; the arrow is placed to its left and hidden until Select.
            _valueField = _uiScreen.createText(currentLabel, textSize, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkGrey, (fontOverride != null) ? fontOverride : DSAssets.FontLink.BlenderMedium, 0f);
            _valueField.transform.parent = base.transform;
            _valueField.LPZ();
            _valueField.lx = 550f;
            _valueField.ly = 0f;
            _color = _valueField.getColor();
            _arrow = createSprite("gArrowRight");
            _arrow.s = 0.72f;
            _arrow.x = _valueField.x - _arrow.w2 - _arrow.w2 * 1.5f;
            _arrow.y = _valueField.y;
            _arrow.gameObject.SetActive(false);
            changeLabelTo(currentLabel);
            if (showTextRollover)
            {
                changeLabelTo(string.Empty);
            }
        }
        else if (itemType == StackItemType.Toggle)
        {
            // The left arrow is the same sprite rotated 180 degrees. Both arrows start hidden and
            // dim at 20% white until changeLabelTo shows them, and the value text sits between
            // them.
            _arrowToggleLeft = createSprite("gArrowRight");
            _arrowToggleLeft.s = 0.72f;
            _arrowToggleLeft.rz = MathLib.degreesToRadians(180f);
            _arrowToggleLeft.x = MGUIScreenBase.leftBorder + MGUIScreenBase.GetScaled(700f);
            _arrowToggleLeft.ly = 0f;
            _arrowToggleLeft.gameObject.SetActive(false);
            MGMeshUtil.setMeshColor(_arrowToggleLeft, Color.white * 0.2f);
            _valueField = _uiScreen.createText(currentLabel, textSize, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkGrey, (fontOverride!=null) ? fontOverride : DSAssets.FontLink.BlenderMedium, 0f);
            _valueField.transform.parent = base.transform;
            _valueField.LPZ();
            _valueField.x = _arrowToggleLeft.x + _arrowToggleLeft.w;
            _valueField.y = _arrowToggleLeft.y;
            _color = _valueField.getColor();
            _arrowToggleRight = createSprite("gArrowRight");
            _arrowToggleRight.s = 0.72f;
            _arrowToggleRight.x = _valueField.x + _valueField.w + _arrowToggleRight.w;
            _arrowToggleRight.y = _valueField.y;
            _arrowToggleRight.gameObject.SetActive(false);
            MGMeshUtil.setMeshColor(_arrowToggleRight, Color.white * 0.2f);
        }
        // Shows the starting label and, for toggles, reveals and tints the arrows; nothing changes
        // if currentLabel isn't in labelArray.
        changeLabelTo(currentLabel);
    }

    public void ToggleAutoSizeFont(bool active)
    {
        _stringField.ToggleAutoFontSize(active);
    }

    /// <summary>
    /// Finds the first matching label and delegates to the index overload; an unknown label leaves
    /// everything unchanged.
    /// </summary>
    public void changeLabelTo(string inLabel)
    {
        int index = 0;
        foreach (string label in labelArray)
        {
            if (label == inLabel)
            {
                changeLabelTo(index);
                break;
            }
            index++;
        }
    }

    /// <summary>
    /// Sets the index and label without saving or sound. For toggles, each arrow is bright only
    /// when a step that way is possible: with three labels, index 0 lights only the right arrow and
    /// index 2 only the left. The right arrow is re-placed because the value text's width follows
    /// the label.
    /// </summary>
    public void changeLabelTo(int index)
    {
        currentCycleIndex = index;
        currentLabel = labelArray[index];
        if (_valueField != null)
        {
            _valueField.setString(currentLabel);
        }
        if (_arrowToggleLeft != null && _arrowToggleRight != null)
        {
            _arrowToggleLeft.gameObject.SetActive(true);
            _arrowToggleRight.gameObject.SetActive(true);
            MGMeshUtil.setMeshColor(_arrowToggleLeft, Color.white * 0.2f);
            MGMeshUtil.setMeshColor(_arrowToggleRight, Color.white * 0.2f);
            if (index > 0)
            {
                MGMeshUtil.setMeshColor(_arrowToggleLeft, Color.white);
            }
            if (index < labelArray.Length - 1)
            {
                MGMeshUtil.setMeshColor(_arrowToggleRight, Color.white);
            }
            _arrowToggleRight.x = _valueField.x + _valueField.w + _arrowToggleRight.w;
        }
    }

    /// <summary>
    /// The click position comes from the mouse through the UI camera. Slider: a click left of the
    /// block steps down, right of it steps up, and on it does nothing. Two-label toggles flip
    /// wherever clicked; larger toggles step down left of the left arrow's right edge and up right
    /// of the right arrow's left edge.
    /// </summary>
    public void cycleByClick()
    {
        if (itemType == StackItemType.Slider)
        {
            float clickX = UI_MenuSystem.instance.uiCam.ScreenToWorldPoint(Input.mousePosition).x;
            if (clickX < sliderBlock.x - sliderBlock.w2)
            {
                cycleOptions(-1);
            } else if (clickX > sliderBlock.x + sliderBlock.w2)
            {
                cycleOptions(1);
            }
        }
        else if (itemType == StackItemType.Toggle)
        {
            if (labelArray.Length == 2)
            {
                if (currentCycleIndex == 0)
                {
                    cycleOptions(1);
                }
                else
                {
                    cycleOptions(-1);
                }
            }
            else
            {
                float clickX = UI_MenuSystem.instance.uiCam.ScreenToWorldPoint(Input.mousePosition).x;
                if (clickX < _arrowToggleLeft.x + _arrowToggleLeft.w2)
                {
                    cycleOptions(-1);
                } else if (clickX > _arrowToggleRight.x - _arrowToggleRight.w2)
                {
                    cycleOptions(1);
                }
            }
        }
    }

    /// <summary>
    /// Adds a 1000 by 210 background behind the title text. It then resizes the first BoxCollider
    /// found on this row or its children to match and recentres it on the background.
    /// </summary>
    public void AddBackground()
    {
        MGUIObject background = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        background.transform.SetParent(_stringField.transform);
        background.setColor(DSColors.UIYellow);
        background.LPZ();
        background.sy = 210f;
        background.sx = 1000f;
        background.x = _stringField.x - 50f + background.w2;
        background.lz = 10f;
        BoxCollider rowCollider = GetComponentInChildren<BoxCollider>();
        if (rowCollider != null)
        {
            rowCollider.size = new Vector3(background.w, background.h, 1f);
            rowCollider.center = new Vector3(background.transform.position.x - base.transform.position.x, 0f, 0f);
        }
    }

    /// <summary>
    /// Sets the index as given, so it expects a valid index. It saves the index and animates the
    /// block, but plays no sound, skips dataID and doesn't fire onCycle.
    /// </summary>
    public void SetCycleIndex(int index)
    {
        currentCycleIndex = index;
        changeLabelTo(currentCycleIndex);
        if (isSettingsOption)
        {
            UserDataManager.SettingsData.SetInt(parentID + "_" + selectionID, currentCycleIndex);
        }
        else
        {
            UserDataManager.PrimaryUser.SetInt(parentID + "_" + selectionID, currentCycleIndex);
        }
        if (sliderBlock != null)
        {
            slideXPos = sliderBlock.x;
            // Index i of n places the block's left edge at the bar's left edge plus (bar width -
            // block width)·i/(n-1); with a 1000 bar, a 40 block and index 1 of 3, its centre lands
            // 500 right of the bar's left edge.
            sliderBlock.x = _sliderBar.x - _sliderBar.w2 + sliderBlock.w2 + (_sliderBar.w - sliderBlock.w) * ((float)currentCycleIndex / (float)(labelArray.Length - 1));
            sliderBlock.addPositionOffsetAnimation(new Vector3(slideXPos - sliderBlock.x, 0f, 0f), DSAssets.DSAnimationValues.G_EaseDuration_C, 0f, DSAssets.DSCurves.easeOutLong);
        }
    }

    /// <summary>
    /// Steps the index by inDirection, clamped at both ends with no wrap. It returns true only for
    /// a nonzero step that stays in range: with three labels at index 2, a +1 step stays at 2 and
    /// returns false. Every call past the label-count check still refreshes the label, saves and
    /// plays the scroll sound.
    /// </summary>
    public bool cycleOptions(int inDirection)
    {
        if (labelArray.Length < 2)
        {
            return false;
        }
        currentCycleIndex += inDirection;
        bool result = inDirection != 0;
        if (currentCycleIndex < 0)
        {
            currentCycleIndex = 0;
            result = false;
        }
        if (currentCycleIndex > labelArray.Length - 1)
        {
            currentCycleIndex = labelArray.Length - 1;
            result = false;
        }
        changeLabelTo(currentCycleIndex);
        if (result && !string.IsNullOrEmpty(cycleVoiceID))
        {
            MGSoundManager.instance.PlayVoice(cycleVoiceID);
        }
        if (sliderBlock != null)
        {
            slideXPos = sliderBlock.x;
            // Puts the block at its new spot, then offsets the animation by the old position minus
            // the new one so it eases across from where it was.
            sliderBlock.x = _sliderBar.x - _sliderBar.w2 + sliderBlock.w2 + (_sliderBar.w - sliderBlock.w) * ((float)currentCycleIndex / (float)(labelArray.Length - 1));
            sliderBlock.addPositionOffsetAnimation(new Vector3(slideXPos - sliderBlock.x, 0f, 0f), DSAssets.DSAnimationValues.G_EaseDuration_C, 0f, DSAssets.DSCurves.easeOutLong);
        }
        if (isSettingsOption)
        {
            UserDataManager.SettingsData.SetInt(parentID + "_" + selectionID, currentCycleIndex);
        }
        else
        {
            UserDataManager.PrimaryUser.SetInt(parentID + "_" + selectionID, currentCycleIndex);
        }
        MGSoundManager.instance.playSoundByName(UnitySheetsData.Sound.ui_scroll, -1);
        // Toggles store the index, labels that parse as numbers store the float, and anything else
        // stores the text; e.g. the label "0.5" is stored as 0.5.
        if (dataID != string.Empty)
        {
            float parsedValue = 0f;
            if (itemType == StackItemType.Toggle)
            {
                if (isSettingsOption)
                {
                    UserDataManager.SettingsData.SetInt(dataID, currentCycleIndex);
                }
                else
                {
                    UserDataManager.PrimaryUser.SetInt(dataID, currentCycleIndex);
                }
            }
            else if (float.TryParse(currentLabel, out parsedValue))
            {
                if (isSettingsOption)
                {
                    UserDataManager.SettingsData.SetFloat(dataID, parsedValue);
                }
                else
                {
                    UserDataManager.PrimaryUser.SetFloat(dataID, parsedValue);
                }
            }
            else if (isSettingsOption)
            {
                UserDataManager.SettingsData.SetString(dataID, currentLabel);
            }
            else
            {
                UserDataManager.PrimaryUser.SetString(dataID, currentLabel);
            }
        }
        if (result && onCycle != null)
        {
            onCycle();
        }
        return result;
    }

    /// <summary>
    /// Lowers the block's target height. For rollover rows it also shows label 1, hides the arrow
    /// and flashes the text from yellow back to the stored colour.
    /// </summary>
    internal void Deselect()
    {
        selected = false;
        if (sliderBlock)
        {
            sliderBlockScale = 10f;
        }
        if (showTextRollover)
        {
            changeLabelTo(1);
            _arrow.gameObject.SetActive(false);
            _valueField.setColor(_color);
            _valueField.addAnimationStep(null, null, null, null, null, null, DSColors.UIYellow, _color, DSAssets.DSAnimationValues.G_EaseDuration_B, 0f, DSAssets.DSCurves.flicker);
        }
    }

    /// <summary>
    /// Raises the block's target height and, for rollover rows, shows label 0 and the arrow, then
    /// reports this row to the screen through the parent stack.
    /// </summary>
    internal void Select()
    {
        selected = true;
        if (sliderBlock)
        {
            sliderBlockScale = 60f;
        }
        if (showTextRollover)
        {
            changeLabelTo(0);
            _arrow.gameObject.SetActive(showArrow);
            ApplyRolloverDetails();
        }
        parentStack.dsScreen.SetSelectedObject(this);
    }

    /// <summary>
    /// Mathf.Lerp clamps its factor to 1, so on a long frame the height snaps to the target rather
    /// than overshooting.
    /// </summary>
    public override void Update()
    {
        base.Update();
        if (sliderBlock != null)
        {
            sliderBlock.sy = Mathf.Lerp(sliderBlock.sy, sliderBlockScale, sliderBlockScaleSpeed * MGTime.deltaTimeUI);
        }
    }

    /// <summary>
    /// Set only by SetRolloverDetails; while it is false, ApplyRolloverDetails changes nothing.
    /// </summary>
    private bool _useCustomRolloverDetails;

    private float _fontSize;

    private TMPro.TMP_FontAsset _font;

    /// <summary>
    /// Value-text colour from buildItem, replaced by SetRolloverDetails; Deselect flashes back to
    /// it.
    /// </summary>
    private Color _color;

    private float _xPos;

    private float _yPos;

    private void ApplyRolloverDetails()
    {
        if (_useCustomRolloverDetails)
        {
            _valueField.x = _xPos;
            _valueField.y = _yPos;
            _valueField.setFont(_font);
            _valueField.setTextSize(_fontSize);
            _valueField.setColor(_color);
        }
    }

    /// <summary>
    /// Stores the value text's font, size, colour and position for the selected state and applies
    /// them now if the text exists; this colour also becomes the one Deselect returns to.
    /// </summary>
    public void SetRolloverDetails(float fontSize, TMPro.TMP_FontAsset font, Color color, float xPos, float yPos)
    {
        _fontSize = fontSize;
        _font = font;
        _color = color;
        _xPos = xPos;
        _yPos = yPos;
        _useCustomRolloverDetails = true;
        if (_valueField)
        {
            ApplyRolloverDetails();
        }
    }
}
