/*
 * Builds the mode-select screen: a localised title logo, a selector stack with story and vault
 * entries, and a merchandise panel that opens a web page when tapped. When the title graphic is
 * the default one, a second logo is drawn beside it and the panel is placed under it. The vault
 * entry works only once the primary user has completed 80 story levels or has the unlock-all flag
 * set; otherwise it shows a warning rollover and has no handler. Story and vault open level select
 * with a mode string, select and start open settings, and circle quits. setState can start a
 * two-player game on close when skipStraightToStory is set.
 */
using UnityEngine;
using Rewired;
using ExtensionMethods;

public class UI_Screen_ModeSelect : UI_Screen_DeathSquared_Base
{
    /// <summary>
    /// Static, so it survives across screen instances; it names the stack item that gets controller
    /// focus when the screen is rebuilt with a joystick connected.
    /// </summary>
    static string previousSelection = "STORY";
    UIO_SelectorStack _options;
    UIO_SelectorStackItem _twoP, _fourP;
    MGUIObject roroLogo;
	MGTextField merchText;

	#region engine
	public UI_Screen_ModeSelect () {}

	public override void init () {
		base.init ();
    }
    bool skipStraightToStory;
	protected override void createScreenArrangement () {
        // screenName is emptied before the base arrangement runs, and the title bar the base
        // builds is hidden right after.
        mobileGameplayUI.Instance.TogglePlayerBars(false);
        screenName = string.Empty;
		base.createScreenArrangement ();
		_screenTitleBar.gameObject.SetActive(false);
		MGSoundManager.instance.setMusic("ds_musicMenu",true);

        CreateSettingsButton();
        skipStraightToStory = false;
        UI_MenuSystem.instance.ToggleUIPlayersVisible(true);
        UI_MenuSystem.instance.showVignette();
        string sprite = DTranslation.GetTitleGraphicName();
        MGUIObject gMainLogo = createSprite(sprite);

        // Logos are drawn smaller on a 4:3 screen.
        if (is4By3AspectRatio)
        {
            gMainLogo.s = .6f;
        } else
        {
            gMainLogo.s = 0.8f;
        }
        
        gMainLogo.x = leftBorder + leftPadding + gMainLogo.w2;
        float valueToSubtractDueToSeekTitle = GetScaled(75f);
        // Puts the logo's top edge 75 scaled units below the top border.
        gMainLogo.y = topBorder - valueToSubtractDueToSeekTitle - gMainLogo.h2;
        
        // With this graphic, the logo is tinted black and a second sprite is placed to its right,
        // with its centre 0.27 of its own height below the first logo's top edge. Any other
        // graphic is instead lowered to 150 scaled units from the top on 4:3 screens.
        if (sprite == "gMainLogo")
        {
            gMainLogo.setColor(Color.black);
            roroLogo = createSprite("gMainLogoJP");

            if (is4By3AspectRatio)
            {
                roroLogo.s = .4f;
            } else
            {
                roroLogo.s = 0.5f;
            }
            roroLogo.x = gMainLogo.x + gMainLogo.w2 + roroLogo.w2 + GetScaled(50);
            roroLogo.y = gMainLogo.y + gMainLogo.h2 - roroLogo.h * 0.27f;
        }else if(is4By3AspectRatio)
        {
            gMainLogo.y = topBorder - GetScaled(150f) - gMainLogo.h2;
        }
        gMainLogo.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B,0,0), DSAssets.DSAnimationValues.G_EaseDuration_C, 0, DSAssets.DSCurves.easeOutLong);

        SetLineHeight(GetScaled(150f));
        createSelectionBar();
        string s_story = UnitySheetsData.Copy.txt_ui_story.GetCopy();
        string s_party = UnitySheetsData.Copy.txt_ui_party.GetCopy();
        string s_vaults = UnitySheetsData.Copy.txt_ui_vault.GetCopy();

        _options = createObj<UIO_SelectorStack>("MODE SELECT STACK");
        _options.lineHeight = GetScaled(120f);
        _options.gap = GetScaled(65f);
        _options.yAnchor = gMainLogo.y - gMainLogo.h2 - GetScaled(250);
        _options.fontOverride = DTranslation.GetHeavyFont();
        // The size override is applied only when the localised heavy font is BlenderHeavy.
        if (_options.fontOverride == DSAssets.FontLink.BlenderHeavy) _options.fontSizeOverride = DSAssets.FS_G4;

        _twoP = _options.addToSelectionList(s_story, "story", new string[]{""}, UIO_SelectorStackItem.StackItemType.Button, handleStory);
        _options.getItemByName(s_story).AddBackground();
        // Any nonzero UnlockAllLevels value opens the vault regardless of progress.
        bool unlockAll = UserDataManager.PrimaryUser.GetInt("UnlockAllLevels", 0) != 0;
        // Needs at least 80 completed story levels; for example, 79 without the unlock flag takes
        // the locked branch.
        if(UserDataManager.PrimaryUser.GetInt("levelsCompleteStory", 0) >= 80 || unlockAll)
        {
            _options.addToSelectionList(s_vaults, "vault", new string[] { "" }, UIO_SelectorStackItem.StackItemType.Button, HandleVaults);
        }
        else
        {
            // Added without a handler, so selecting it does nothing. Its label is emptied and the
            // warning copy is shown as rollover text in red, 60% of the screen width in from the
            // left border, at the item's height.
            _options.addToSelectionList(s_vaults, "vault", new string[] { UnitySheetsData.Copy.txt_ui_2pWarning.GetCopy(), "" }, UIO_SelectorStackItem.StackItemType.Button);
            _options.getItemByName(s_vaults).showTextRollover = true;
            _options.getItemByName(s_vaults).showArrow = false;
            _options.getItemByName(s_vaults).changeLabelTo("");
            _options.getItemByName(s_vaults).SetRolloverDetails(DSAssets.FS_H5, DTranslation.GetMediumFont(), DSColors.UIRed, leftBorder + screenWidth * .6f, _options.getItemByName(s_vaults).y);
        }
        _options.getItemByName(s_vaults).AddBackground();
        
        if (DTranslation.currentLanguage == DTranslation.Language.ES)
        {
            _options.getItemByName(s_vaults).ToggleAutoSizeFont(true);
        }
        _options.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B, 0, 0), DSAssets.DSAnimationValues.G_EaseDuration_C, 0, DSAssets.DSCurves.easeOutLong);
        // With no joystick connected, no item is pre-focused.
        if ((Rewired.ReInput.controllers.joystickCount > 0))
        {
            _currentControllerObj = _options.getItemByName(previousSelection);
        }
        else
        {
            _currentControllerObj = null;
        }
        MGUIObject paymentTilt = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        paymentTilt.setColor(Color.black);
        // The panel ends up 700*0.75 by 225*0.75, that is 525 by 168.75.
        paymentTilt.sx = 700;
        paymentTilt.sy = 225;
        paymentTilt.sx *= 0.75f;
        paymentTilt.sy *= 0.75f;
        if(roroLogo != null)
        {
            // The panel's left edge sits 15 scaled units right of the second logo's left edge, and
            // its centre is half its height above the main logo's bottom border.
            paymentTilt.x = roroLogo.x - roroLogo.w2 + paymentTilt.w2 + GetScaled(15);
            paymentTilt.y = gMainLogo.borderBottom + paymentTilt.h2;
            roroLogo.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B, 0, 0), DSAssets.DSAnimationValues.G_EaseDuration_C, 0, DSAssets.DSCurves.easeOutLong);
        } else
        {
            // Without the second logo, the panel sits 500 scaled units in from the right border,
            // level with the main logo.
            paymentTilt.x = rightBorder - GetScaled(500);
            paymentTilt.y = gMainLogo.y;
        }
        
        float myFontSize = 33;
		merchText = createText("merch",myFontSize,MGTextField.hAlign.left,MGTextField.vAlign.center,DSColors.UIYellow, DTranslation.GetHeavyFont(), paymentTilt.sx);
        merchText.x = paymentTilt.borderLeft + GetScaled(25);
        merchText.y = paymentTilt.y;
        merchText.tmpObj.enableWordWrapping = true;
        merchText.setString(UnitySheetsData.Copy.txt_mobile_merch.GetCopy());
        merchText.tmpObj.rectTransform.sizeDelta = new Vector3(30, 100);
        // Parented to the panel, so the panel's offset animation also moves the text.
        merchText.transform.SetParent(paymentTilt.transform);

        MGUIObject plush = createSprite("gPlush");
        // The plush and the panel both use HandleMerchButton, so tapping either opens the store
        // page.
        setObjectInteraction(plush, HandleMerchButton);
        plush.s = .6f;
        plush.y = paymentTilt.y;
        plush.x = paymentTilt.x + paymentTilt.w2 + GetScaled(50);
        plush.transform.SetParent(paymentTilt.transform);
        paymentTilt.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B, 0, 0), DSAssets.DSAnimationValues.G_EaseDuration_C, 0, DSAssets.DSCurves.easeOutLong);
        setObjectInteraction(paymentTilt,HandleMerchButton);
        // BoxCollider size is in local space, so a unit size covers the panel's scaled area.
        paymentTilt.GetComponent<BoxCollider>().size = Vector3.one;

    }

    public override void Update()
    {
        base.Update();
        // Reapplied every frame, so 25 by 20 is the size in effect after the first update rather
        // than the 30 by 100 set during arrangement.
        merchText.tmpObj.rectTransform.sizeDelta = new Vector3(25, 20);
    }

    void handleStory(MGUIInteraction obj) {
        Debug.Log("HANDLE STORY");
        // Stores the localised story label so the next arrangement focuses the story item when a
        // joystick is present.
        previousSelection = UnitySheetsData.Copy.txt_ui_story.GetCopy();
        skipStraightToStory = false;
        UI_MenuSystem.ButtonPrompts.HideButtonPrompts();
        UI_MenuSystem.instance.openUIScreen<UI_Screen_LevelSelect> ("twoP");
	}

	void handleParty(MGUIInteraction obj) {
        previousSelection = UnitySheetsData.Copy.txt_ui_party.GetCopy();
        UI_MenuSystem.ButtonPrompts.HideButtonPrompts();

        UI_MenuSystem.instance.openUIScreen<UI_Screen_LevelSelect> ("fourP");
	}
    
    void HandleVaults(MGUIInteraction obj)
    {
        // Checks the same unlock rule as the arrangement before opening the vault levels.
        if (UserDataManager.PrimaryUser.GetInt("levelsCompleteStory", 0) >= 80 || UserDataManager.PrimaryUser.GetInt("UnlockAllLevels", 0) != 0)
        {
            UI_MenuSystem.ButtonPrompts.HideButtonPrompts();

            UI_MenuSystem.instance.openUIScreen<UI_Screen_LevelSelect> ("2pExperiments");
        }
    }

    protected override void setState(SCREEN_STATE inNewState)
    {
        // Fires only on the change into closed, not when closed is set again. It switches the app
        // to game state and starts a two-player game before the base state change runs.
        if(inNewState == SCREEN_STATE.closed && inNewState != _screenState && skipStraightToStory)
        {
            AppMain.instance.setState(MAINSTATE.game, null, string.Empty);
            GE_Engine.instance.startGame(GAMETYPE.twoP,0, "twoP");
        }
        base.setState(inNewState);
    }

    protected override void handleSelectButton()
    {
        // Settings gets this screen as previousScreen so it can return here; the start button does
        // the same.
        UI_Screen_Settings.previousScreen = this;
        UI_MenuSystem.instance.openUIScreen<UI_Screen_Settings>(string.Empty);
    }

    protected override void handleStartBtn()
    {
        UI_Screen_Settings.previousScreen = this;
        UI_MenuSystem.instance.openUIScreen<UI_Screen_Settings>(string.Empty);
    }

    void HandleMerchButton(MGUIInteraction mguii)
    {
        Application.OpenURL("https://merch.example/store");
    }

    protected override void handleCircle()
    {
        Debug.Log("HANDLE CIRCLE");
        // Circle quits the application here instead of going back to another screen.
        Application.Quit();
    }
	#endregion
}
