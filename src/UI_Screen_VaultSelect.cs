/*
 * Builds the vault menu, which offers a two-player and a four-player entry opening the level
 * select with "2pExperiments" or "4pExperiments". An entry is live only once enough levels of its
 * kind are complete or the UnlockAllLevels user value is non-zero. Otherwise it is added with no
 * handler, a warning rollover and a grey bar across its row. The four-player entry also needs a
 * joystick. Back leads to mode select and the select button to settings.
 */
using UnityEngine;

public class UI_Screen_VaultSelect : UI_Screen_DeathSquared_Base
{
    UIO_SelectorStack _options;
    public UI_Screen_VaultSelect() { }

    public override void init()
    {
        base.init();
    }

    protected override void createScreenArrangement()
    {
        string str_2p = UnitySheetsData.Copy.txt_ui_2p.GetCopy();
        string str_4p = UnitySheetsData.Copy.txt_ui_4p.GetCopy();
        // GetInt with default 0 means a user with no UnlockAllLevels value is treated as locked.
        bool unlockAll = (UserDataManager.PrimaryUser.GetInt("UnlockAllLevels", 0) != 0);

        // screenName is set before the base arrangement is created.
        screenName = UnitySheetsData.Copy.txt_ui_vault.GetCopy();
        base.createScreenArrangement();
        CreateBackButton();
        CreateSettingsButton();

        // Prompts show select, back and settings; back and settings are registered as actions 1
        // and 2.
        UI_MenuSystem.ButtonPrompts.CreateButtonPrompts(new int[] { 0, 1, 4 },
                                                       new string[] { UnitySheetsData.Copy.txt_ui_select.GetCopy(), UnitySheetsData.Copy.txt_ui_back.GetCopy(), UnitySheetsData.Copy.txt_ui_settings.GetCopy() },
                                                       false);
        UI_MenuSystem.ButtonPrompts.RegisterAction(1, BackClicked);
        UI_MenuSystem.ButtonPrompts.RegisterAction(2, SettingsClicked);

        createNumControllersDisplay();
        SetLineHeight(GetScaled(200));
        createSelectionBar();

        _options = createObj<UIO_SelectorStack>("MODE SELECT STACK");
        _options.fontOverride = DTranslation.GetMediumFont();
        _options.lineHeight = GetScaled(100);
        _options.gap = GetScaled(65);
        // Places the first item half a line below the header and a further 73 units down: with
        // topBorder 768, headerHeight 100 and a scaled lineHeight of 100, the anchor is 545.
        _options.yAnchor = -73 + MGUIScreenBase.topBorder - MGUIScreenBase.headerHeight - (_options.lineHeight / 2);

        _options.fontSizeOverride = DSAssets.FS_H2;
        _options.fontOverride = DTranslation.GetMediumFont();



        //Story Mode
        if (UserDataManager.PrimaryUser.GetInt("levelsCompleteStory") >= 80 || unlockAll)
        {
            // Story unlocks at 80 completed story levels.
            _options.addToSelectionList(str_2p, "story", new string[] { "" }, UIO_SelectorStackItem.StackItemType.Button, handleStory);
        }
        else
        {
            // A locked entry gets warning text plus an empty string and a null handler. Its label
            // is then blanked, its arrow hidden and rollover text turned on with red styling.
            _options.addToSelectionList(str_2p, "story", new string[] { UnitySheetsData.Copy.txt_ui_2pWarning.GetCopy(), "" }, UIO_SelectorStackItem.StackItemType.Button, null);
            _options.getItemByName(str_2p, false).showTextRollover = true;
            _options.getItemByName(str_2p, false).showArrow = false;
            _options.getItemByName(str_2p, false).changeLabelTo("");
            Debug.Log(_options.getItemByName(str_2p, false)._stringField.rendererWidth);
            _options.getItemByName(str_2p, false).SetRolloverDetails(DSAssets.FS_B1, DTranslation.GetMediumFont(), DSColors.UIRed, 0, GetScaled(70));
            // A light grey square stretched to 10000 by 10 at the item's y draws a thin line
            // across the whole row.
            MGUIObject lockBar = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
            lockBar.x = 0;
            lockBar.y = _options.getItemByName(str_2p, false).y;
            lockBar.sx = 10000;
            lockBar.sy = 10;
            lockBar.setColor(DSColors.UILightGrey);
        }


        //Party Mode
        if (UserDataManager.PrimaryUser.GetInt("levelsCompleteParty") >= 40 || unlockAll)
        {
            // Party unlocks at 40 completed party levels.
            _options.addToSelectionList(str_4p, "party", new string[] { "" }, UIO_SelectorStackItem.StackItemType.Button, handleParty);
        }
        else
        {
            _options.addToSelectionList(str_4p, "party", new string[] { UnitySheetsData.Copy.txt_ui_4pWarning.GetCopy(), "" }, UIO_SelectorStackItem.StackItemType.Button, null);
            _options.getItemByName(str_4p, false).showTextRollover = true;
            _options.getItemByName(str_4p, false).showArrow = false;
            _options.getItemByName(str_4p, false).changeLabelTo("");
            _options.getItemByName(str_4p, false).SetRolloverDetails(DSAssets.FS_B1, DTranslation.GetMediumFont(), DSColors.UIRed, 0, GetScaled(70));
            MGUIObject lockBar = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
            lockBar.x = 0;
            lockBar.y = _options.getItemByName(str_4p, false).y;
            lockBar.sx = 10000;
            lockBar.sy = 10;
            lockBar.setColor(DSColors.UILightGrey);


        }
        // The whole stack animates in from a horizontal offset using the long ease-out curve.
        _options.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B, 0, 0), DSAssets.DSAnimationValues.G_EaseDuration_C,
                                                     0, DSAssets.DSCurves.easeOutLong);

    }

    void handleStory(MGUIInteraction obj)
    {
        // The unlock test is repeated at selection time with the same thresholds.
        if (UserDataManager.PrimaryUser.GetInt("levelsCompleteStory") >= 80 || UserDataManager.PrimaryUser.GetInt("UnlockAllLevels") != 0)
        {
            UI_MenuSystem.ButtonPrompts.HideButtonPrompts();
            UI_MenuSystem.instance.openUIScreen<UI_Screen_LevelSelect>("2pExperiments");
        }
    }
    void handleParty(MGUIInteraction obj)
    {
        bool hasJoystick = false;
        // The four-player path needs at least one joystick; with none, the screen is closed and
        // reopened instead of moving on.
        if (Rewired.ReInput.controllers.joystickCount > 0)
        {
            hasJoystick = true;
        }
        if (hasJoystick)
        {
            if (UserDataManager.PrimaryUser.GetInt("levelsCompleteParty") >= 40 || UserDataManager.PrimaryUser.GetInt("UnlockAllLevels") != 0)
            {
                UI_MenuSystem.ButtonPrompts.HideButtonPrompts();
                UI_MenuSystem.instance.openUIScreen<UI_Screen_LevelSelect>("4pExperiments");
            }
        }
        else
        {
            closeScreen();
            openScreen();
        }
    }

    protected override void handleCircle()
    {
        // Circle runs the base handling and then opens mode select.
        base.handleCircle();
        UI_MenuSystem.instance.openUIScreen<UI_Screen_ModeSelect>("");
    }
    protected override void handleSelectButton()
    {
        // This screen is stored in previousScreen before settings opens.
        UI_Screen_Settings.previousScreen = this;
        UI_MenuSystem.instance.openUIScreen<UI_Screen_Settings>("");
    }
}
