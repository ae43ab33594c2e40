/*
 * Builds the settings menu and keeps the primary user's volume choices in step with it.
 * createScreenArrangement lays out a selector stack for language, graphics quality, subtitles and
 * three volume sliders. Below the stack it places a row of framed buttons (credits, support,
 * account login, achievements), then a block of logo, social and game-link icons, each wired to a
 * handler. Stack items are later found again by their localized label text, so the label fields
 * filled during arrangement are what Update and RestoreDefaultSettings use to read and reset them.
 */
using gs.api;
using Rewired;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UI_Screen_Settings : UI_Screen_DeathSquared_Base
{
    MGTextField _mainTitle;
    UIO_SelectorStack _options;

    /// <summary>
    /// Static, so it is shared by every instance. handleCircle calls GetType on it, so it must hold
    /// a non-null screen before the back action runs, or that call throws.
    /// </summary>
    public static UI_Screen_DeathSquared_Base previousScreen;
    /// <summary>
    /// Handed to the previous screen when it is reopened, then reset to empty by handleCircle so a
    /// stale value is not reused on the next visit.
    /// </summary>
    public static string prevScreenCustomInputVal = string.Empty;
    /// <summary>
    /// Localized labels captured during arrangement. The stack looks items up by label text, so
    /// these must match the strings used when the items were added.
    /// </summary>
    string musicVolLabel;
    string sfxVolLabel;
    string diaVolLabel;
    string subsLabel;
    /// <summary>
    /// Text of the account button, rewritten whenever the connection is toggled.
    /// </summary>
    MGTextField googleButtonLabel;
    /// <summary>
    /// Visible only while connected; HandleGoogleLogin flips its visibility.
    /// </summary>
    MGUIObject achievementButton;
    float dialogueDelay = 10f;
    public override void init()
    {
        base.init();
    }

    protected override void createScreenArrangement()
    {
        UI_MenuSystem.instance.ToggleUIPlayersVisible(false);
        screenName = UnitySheetsData.Copy.txt_ui_settings.GetCopy();
        base.createScreenArrangement();
        SetLineHeight(MGUIScreenBase.GetScaled(125));
        createSelectionBar();
        CreateBackButton();

        // When no UI room exists, a very large white square placed far back (z 100) fills the
        // background instead.
        if (UI_MenuSystem.instance.UIRoomExists == false)
        {
            MGUIObject background = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
            background.s = 10000;
            background.z = 100;
            background.setColor(Color.white);
        }

        _options = createObj<UIO_SelectorStack>("options stack");

        _options.fontOverride = DTranslation.GetMediumFont();
        // Adds the language's subtitle size modifier to the stack's own font size, so the options
        // text grows or shrinks with the language.
        _options.fontSizeOverride = _options.fontSizeOverride + DTranslation.GetSubtitleSizeModifier();

        // Anchors the stack just below the header.
        _options.yAnchor = MGUIScreenBase.topBorder - MGUIScreenBase.headerHeight;

        musicVolLabel = UnitySheetsData.Copy.txt_ui_musicvol.GetCopy();
        sfxVolLabel = UnitySheetsData.Copy.txt_ui_sxfvol.GetCopy();
        diaVolLabel = UnitySheetsData.Copy.txt_ui_diavol.GetCopy();
        subsLabel = UnitySheetsData.Copy.txt_ui_subtitles.GetCopy();
        string onTxt = UnitySheetsData.Copy.txt_ui_on.GetCopy();
        string offTxt = UnitySheetsData.Copy.txt_ui_off.GetCopy();

        // The starting index is the current language enum cast to int, so the shown language
        // matches the current one only if GetLanguageList is in enum order. Cycling this item
        // reloads the whole screen, which fetches every label again in the new language.
        _options.addToSelectionList(UnitySheetsData.Copy.txt_ui_language.GetCopy(), "userLanguage", DTranslation.GetLanguageList(), UIO_SelectorStackItem.StackItemType.Toggle, null, 0f, -1f, -1f, (int)DTranslation.currentLanguage, false);
        _options.getItemByName(UnitySheetsData.Copy.txt_ui_language.GetCopy(), false).onCycle += OnLanguageCycled;

        // Three quality levels, index 0 low to 2 high. The starting index comes from the stored
        // gfxQuality value and defaults to 0 (low).
        _options.addToSelectionList(UnitySheetsData.Copy.txt_mobile_quality.GetCopy(), "gfxQuality", new string[] {UnitySheetsData.Copy.txt_mobile_low.GetCopy(), UnitySheetsData.Copy.txt_mobile_medium.GetCopy(), UnitySheetsData.Copy.txt_mobile_high.GetCopy() }, UIO_SelectorStackItem.StackItemType.Toggle, null, 0f, -1f, -1f, UserDataManager.PrimaryUser.GetInt("gfxQuality", 0), false);
        _options.getItemByName(UnitySheetsData.Copy.txt_mobile_quality.GetCopy(), false).onCycle += OnQualityCycled;

        // The subtitle list is {off, on}, so index 0 means off and 1 means on.
        int subsValue = 0;
        if (GE_Settings.subtitlesEnabled)
        {
            subsValue = 1;
        }
        _options.addToSelectionList(subsLabel, "subtitles", new string[] { offTxt, onTxt }, UIO_SelectorStackItem.StackItemType.Toggle, null, 0f, -1f, -1f, subsValue, false);
        // Each volume slider has 11 steps from "0" to "1" in tenths. The stored value is the step
        // index, not the level: the default 5 shows as "0.5" and index 10 shows as "1".
        _options.addToSelectionList(musicVolLabel, "musicVol", new string[] { "0", "0.1", "0.2", "0.3", "0.4", "0.5", "0.6", "0.7", "0.8", "0.9", "1" }, UIO_SelectorStackItem.StackItemType.Slider, null, 0f, -1f, -1f, UserDataManager.PrimaryUser.GetInt("musicVol", 5), false);
        _options.addToSelectionList(sfxVolLabel, "sfxVol", new string[] { "0", "0.1", "0.2", "0.3", "0.4", "0.5", "0.6", "0.7", "0.8", "0.9", "1" }, UIO_SelectorStackItem.StackItemType.Slider, null, 0f, -1f, -1f, UserDataManager.PrimaryUser.GetInt("sfxVol", 5), false);
        _options.addToSelectionList(diaVolLabel, "narrationVol", new string[] { "0", "0.1", "0.2", "0.3", "0.4", "0.5", "0.6", "0.7", "0.8", "0.9", "1" }, UIO_SelectorStackItem.StackItemType.Slider, null, 0f, -1f, -1f, UserDataManager.PrimaryUser.GetInt("narrationVol", 5), false);
        // The dialogue volume item is found with the same copy key used for diaVolLabel and given
        // a cycle voice ID.
        _options.getItemByName(UnitySheetsData.Copy.txt_ui_diavol.GetCopy(), false).cycleVoiceID = "DS_sound_check";
        
        // The initial selection is chosen by label text; here it is the music volume slider.
        _options.selectionID = musicVolLabel;
        // Slides the stack in horizontally on an ease-out curve.
        _options.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B, 0, 0), DSAssets.DSAnimationValues.G_EaseDuration_C, 0f, DSAssets.DSCurves.easeOutLong);

        MGUIObject creditsBtn = CreateButton(UnitySheetsData.Copy.txt_ui_credits.GetCopy());
        // Credits opens the end-credits screen and passes "settings" as its input value.
        setObjectInteraction(creditsBtn, handleCredits, MGUIInteraction.interactionPhase.up, 1f);
        // BoxCollider size is in local space, so a unit size is multiplied by the object's sx and
        // sy scale.
        creditsBtn.GetComponent<BoxCollider>().size = Vector3.one;
        // The button row sits 120 scaled units below the dialogue volume label, which ties the
        // row's height to the stack layout.
        creditsBtn.y = _options.getItemByName(diaVolLabel, false)._stringField.y - MGUIScreenBase.GetScaled(120f);
        // On 4:3 screens the row starts a fixed 25 scaled units from the left border instead of at
        // the usual left padding.
        if (UI_MenuSystem.instance.is4By3AspectRatio == true)
        {
            creditsBtn.x = MGUIScreenBase.leftBorder + MGUIScreenBase.GetScaled(25) + creditsBtn.w2;
        }
        else
        {
            creditsBtn.x = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding + creditsBtn.w2;
        }

        // The support label also shows the app version from Application.version.
        MGUIObject supportBtn = CreateButton($"{UnitySheetsData.Copy.txt_mobile_support.GetCopy()} | V: {Application.version}");
        setObjectInteraction(supportBtn, HandleSupport, MGUIInteraction.interactionPhase.up, 1f);
        supportBtn.GetComponent<BoxCollider>().size = Vector3.one;
        supportBtn.y = creditsBtn.y;
        // x is a center, so each button sits at the previous button's right edge, plus a gap g,
        // plus its own half width. For example, a 575-wide button after one ending at 600 is
        // centered at 600 + g + 287.5.
        supportBtn.x = creditsBtn.borderRight + MGUIScreenBase.GetScaled(25f) + supportBtn.w2;

        //HINTS

        MGUIObject googleButton = CreateButton("LOG IN","gGoogleController");
        setObjectInteraction(googleButton, HandleGoogleLogin, MGUIInteraction.interactionPhase.up, 1f);
        googleButton.GetComponent<BoxCollider>().size = Vector3.one;
        googleButton.y = creditsBtn.y;
        googleButton.x = supportBtn.borderRight + MGUIScreenBase.GetScaled(25f) + googleButton.w2;
        //GOOGLE BUTTON

        achievementButton = CreateAndroidButton("gGoogleAchievements");
        setObjectInteraction(achievementButton, HandleAchievements, MGUIInteraction.interactionPhase.up, 1f);
        achievementButton.GetComponent<BoxCollider>().size = Vector3.one;
        achievementButton.y = creditsBtn.y;
        achievementButton.x = googleButton.borderRight + MGUIScreenBase.GetScaled(25f) + achievementButton.w2;

        googleButtonLabel = googleButton.GetComponentInChildren<MGTextField>();
        // The label and the achievement button start in the state that matches the current
        // connection; HandleGoogleLogin keeps them in sync afterwards.
        if (GooglePlayConnection.Instance.IsConnected)
        {
            googleButtonLabel.setFont(DTranslation.GetMediumFont());
            googleButtonLabel.setTextSize(DSAssets.FS_H4 + DTranslation.GetSubtitleSizeModifier());
            googleButtonLabel.setString(UnitySheetsData.Copy.txt_mobile_logout.GetCopy());
            achievementButton.gameObject.SetActive(true);
        }
        else
        {
            googleButtonLabel.setFont(DTranslation.GetMediumFont());
            googleButtonLabel.setTextSize(DSAssets.FS_H4 + DTranslation.GetSubtitleSizeModifier());
            googleButtonLabel.setString(UnitySheetsData.Copy.txt_mobile_login.GetCopy());
            achievementButton.gameObject.SetActive(false);
        }
        //GOOGLE LABEL

        MGUIObject byCALVAVEX = CreateSubTitle(UnitySheetsData.Copy.txt_mobile_byCALVAVEX.GetCopy());
        byCALVAVEX.x = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding;
        // Placed 70 scaled units below the bottom edge of the button row (its center y minus its
        // half height).
        byCALVAVEX.y = creditsBtn.y - creditsBtn.h2 - MGUIScreenBase.GetScaled(70);

        MGUIObject icon = createSprite("gCALVAVEXLogoSmall");
        // Icons use half scale on 4:3 screens and 0.6 otherwise; the game-link icons below use the
        // same rule.
        if (is4By3AspectRatio == true)
            icon.s = 1f / 2f;
        else
            icon.s = 0.6f;
        icon.x = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding + icon.w2;
        icon.y = byCALVAVEX.y - icon.h2 - MGUIScreenBase.GetScaled(30f);
        setObjectInteraction(icon, HandleURL, MGUIInteraction.interactionPhase.up, 1.5f, "https://links.example/studio-site");

        //ICON

        MGUIObject fbBtn = CreateSocialButton("gFacebook");
        if (is4By3AspectRatio)
        {
            fbBtn.s = 121f;
        }
        fbBtn.y = icon.y;
        fbBtn.x = byCALVAVEX.x + byCALVAVEX.w2;

        MGUIObject twBtn = CreateSocialButton("gTwitter");
        if (is4By3AspectRatio)
        {
            twBtn.s = 121f;
        }
        twBtn.y = icon.y;
        // The second social button is offset by the first button's full width plus a 30 scaled
        // gap.
        twBtn.x = fbBtn.x + fbBtn.w + MGUIScreenBase.GetScaled(30);
        setObjectInteraction(twBtn, HandleTwit, MGUIInteraction.interactionPhase.up, 1f);
        twBtn.GetComponent<BoxCollider>().size = Vector3.one;
        setObjectInteraction(fbBtn, HandleFB, MGUIInteraction.interactionPhase.up, 1f);
        fbBtn.GetComponent<BoxCollider>().size = Vector3.one;

        // The second subtitle heads the game-link column, level with the first subtitle and 450
        // scaled units right of the left padding.
        MGUIObject otherGames = CreateSubTitle(UnitySheetsData.Copy.txt_mobile_otherGames.GetCopy());
        otherGames.y = byCALVAVEX.y;
        otherGames.x = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding + MGUIScreenBase.GetScaled(450);

        // Seven icons. At i 0 the defaults set before the switch are kept, and cases 1 to 6
        // replace them, so the switch has no case 0.
        for (int i = 0; i < 7; i++)
        {
            string sprName = "gRiskIcon";
            string linkName = "https://links.example/game-1";
            switch (i)
            {
                case 1:
                    sprName = "gOTTTDIcon";
                    linkName = "https://links.example/game-2";
                    break;
                case 2:
                    sprName = "gTDIcon";
                    linkName = "https://links.example/game-3";
                    break;
                case 3:
                    sprName = "gOMLIcon";
                    linkName = "https://links.example/game-4";
                    break;
                case 4:
                    sprName = "gOMDIcon";
                    linkName = "https://links.example/game-5";
                    break;
                case 5:
                    sprName = "gOMJIcon";
                    linkName = "https://links.example/game-6";
                    break;
                case 6:
                    sprName = "gOMBIcon";
                    linkName = "https://links.example/game-7";
                    break;
            }

            MGUIObject gameLinkIcon = createSprite(sprName);
            if (is4By3AspectRatio == true)
                gameLinkIcon.s = 1f / 2f;
            else
                gameLinkIcon.s = 0.6f;
            // All icons share one row below the subtitle. x steps by 110 scaled units per icon on
            // 4:3 screens and 140 otherwise, so at 140 the icon at i 3 sits 420 scaled units right
            // of the first.
            gameLinkIcon.y = otherGames.y - gameLinkIcon.h2 - MGUIScreenBase.GetScaled(30f);
            if (is4By3AspectRatio)
            {
                gameLinkIcon.x = otherGames.x + gameLinkIcon.w2 + i * MGUIScreenBase.GetScaled(110);
            }
            else
            {
                gameLinkIcon.x = otherGames.x + gameLinkIcon.w2 + i * MGUIScreenBase.GetScaled(140);
            }
            // Each icon carries its own link as the interaction's string value, which HandleURL
            // opens.
            setObjectInteraction(gameLinkIcon, HandleURL, MGUIInteraction.interactionPhase.up, 1f, linkName);
        }

        // With a joystick connected, controller focus starts on the language item; otherwise no
        // item is focused.
        if (ReInput.controllers.joystickCount > 0)
        {
            _currentControllerObj = _options.getItemByName(UnitySheetsData.Copy.txt_ui_language.GetCopy(), false);
        }
        else
        {
            _currentControllerObj = null;
        }
    }
    /// <summary>
    /// Builds a transparent hit quad, 575 wide by 120 tall, framed in grey, with a text label. If
    /// iconName is given, the icon sits 50 scaled units in from the left edge and left-aligned text
    /// starts 50 further right; otherwise the text is centered. Icon, text and frame are children
    /// placed in front of the quad.
    /// </summary>
    MGUIObject CreateButton(string title, string iconName = "")
    {
        float buttonWidth = 830f;
        float buttonHeight = 120;

        buttonWidth = 575f;

        MGUIObject returnObj = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        returnObj.name = title;
        returnObj.setColor(Color.clear);
        returnObj.sx = buttonWidth;
        returnObj.sy = buttonHeight;

        if (!string.IsNullOrEmpty(iconName))
        {
            MGUIObject btnIcon = createSprite(iconName);
            btnIcon.s = 0.33f;
            btnIcon.transform.SetParent(returnObj.transform);
            btnIcon.LPZ();
            btnIcon.z = -3f;
            btnIcon.x = returnObj.x - returnObj.w2 + MGUIScreenBase.GetScaled(50);
            btnIcon.setColor(DSColors.UIMediumGrey);

            MGTextField textField = createText(title, DSAssets.FS_H4 + DTranslation.GetSubtitleSizeModifier(), MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkestGrey, DTranslation.GetMediumFont());
            textField.transform.SetParent(returnObj.transform);
            textField.LPZ();
            textField.z = -10f;
            textField.x = btnIcon.x + MGUIScreenBase.GetScaled(50);
        }
        else
        {
            MGTextField textField = createText(title, DSAssets.FS_H4 + DTranslation.GetSubtitleSizeModifier(), MGTextField.hAlign.center, MGTextField.vAlign.center, DSColors.UIDarkestGrey, DTranslation.GetMediumFont());
            textField.transform.SetParent(returnObj.transform);
            textField.LPZ();
            textField.z = -10f;
        }

        // Four bars 7 units thick form the frame. The top and bottom bars span the width and sit
        // half their thickness inside the top and bottom edges, while the side bars span the
        // height.
        MGUIObject ob = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        ob.setColor(DSColors.UIMediumGrey);
        ob.sy = 7f;
        ob.sx = buttonWidth;
        ob.transform.SetParent(returnObj.transform);
        ob.lx = 0f;
        ob.y = returnObj.borderTop - ob.h2;
        ob.lz = -10f;

        ob = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        ob.setColor(DSColors.UIMediumGrey);
        ob.sy = 7f;
        ob.sx = buttonWidth;
        ob.transform.SetParent(returnObj.transform);
        ob.lx = 0f;
        ob.y = returnObj.borderBottom + ob.h2;
        ob.lz = -10f;

        ob = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        ob.setColor(DSColors.UIMediumGrey);
        ob.sy = buttonHeight;
        ob.sx = 7f;
        ob.transform.SetParent(returnObj.transform);
        ob.ly = 0f;
        // The side bars are 7 wide: each sits half its own thickness inside the edge.
        ob.x = returnObj.borderLeft + ob.w2;
        ob.lz = -10f;

        ob = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        ob.setColor(DSColors.UIMediumGrey);
        ob.sy = buttonHeight;
        ob.sx = 7f;
        ob.transform.SetParent(returnObj.transform);
        ob.ly = 0f;
        ob.x = returnObj.borderRight - ob.w2;
        ob.lz = -10f;

        return returnObj;
    }

    /// <summary>
    /// Builds a transparent square of scale 147 with a centered icon at 0.33 scale and a grey
    /// frame. The bars take their length from background.s at creation time.
    /// </summary>
    MGUIObject CreateSocialButton(string iconName)
    {
        MGUIObject background = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        background.name = iconName;
        background.setColor(Color.clear);
        background.s = 147f;

        MGUIObject btnIcon = createSprite(iconName);
        btnIcon.s = 0.33f;
        btnIcon.transform.SetParent(background.transform);
        btnIcon.LPZ();
        btnIcon.z = -3f;

        MGUIObject ob = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        ob.setColor(DSColors.UIMediumGrey);
        ob.sy = 7f;
        ob.sx = background.s;
        ob.transform.SetParent(background.transform);
        ob.lx = 0f;
        ob.y = background.borderTop - ob.h2;
        ob.lz = -3f;

        ob = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        ob.setColor(DSColors.UIMediumGrey);
        ob.sy = 7f;
        ob.sx = background.s;
        ob.transform.SetParent(background.transform);
        ob.lx = 0f;
        ob.y = background.borderBottom + ob.h2;
        ob.lz = -3f;

        ob = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        ob.setColor(DSColors.UIMediumGrey);
        ob.sy = background.s;
        ob.sx = 7f;
        ob.transform.SetParent(background.transform);
        ob.ly = 0f;
        ob.x = background.borderLeft + ob.w2;
        ob.lz = -3f;

        ob = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        ob.setColor(DSColors.UIMediumGrey);
        ob.sy = background.s;
        ob.sx = 7f;
        ob.transform.SetParent(background.transform);
        ob.ly = 0f;
        ob.x = background.borderRight - ob.w2;
        ob.lz = -3f;

        return background;
    }

    /// <summary>
    /// Uses the same framing as CreateButton, but on a 120-by-120 square holding only a centered,
    /// grey-tinted icon and no text.
    /// </summary>
    MGUIObject CreateAndroidButton(string iconName)
    {
        float buttonWidth = 120f;
        float buttonHeight = 120f;
        MGUIObject returnObj = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        returnObj.name = iconName;
        returnObj.setColor(Color.clear);
        returnObj.sx = buttonWidth;
        returnObj.sy = buttonHeight;

        MGUIObject btnIcon = createSprite(iconName);
        btnIcon.s = 0.33f;
        btnIcon.transform.SetParent(returnObj.transform);
        btnIcon.LPZ();
        btnIcon.z = -3f;
        btnIcon.setColor(DSColors.UIMediumGrey);

        MGUIObject ob = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        ob.setColor(DSColors.UIMediumGrey);
        ob.sy = 7f;
        ob.sx = buttonWidth;
        ob.transform.SetParent(returnObj.transform);
        ob.lx = 0f;
        ob.y = returnObj.borderTop - ob.h2;
        ob.lz = -10f;

        ob = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        ob.setColor(DSColors.UIMediumGrey);
        ob.sy = 7f;
        ob.sx = buttonWidth;
        ob.transform.SetParent(returnObj.transform);
        ob.lx = 0f;
        ob.y = returnObj.borderBottom + ob.h2;
        ob.lz = -10f;

        ob = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        ob.setColor(DSColors.UIMediumGrey);
        ob.sy = buttonHeight;
        ob.sx = 7f;
        ob.transform.SetParent(returnObj.transform);
        ob.ly = 0f;
        ob.x = returnObj.borderLeft + ob.w2;
        ob.lz = -10f;

        ob = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        ob.setColor(DSColors.UIMediumGrey);
        ob.sy = buttonHeight;
        ob.sx = 7f;
        ob.transform.SetParent(returnObj.transform);
        ob.ly = 0f;
        ob.x = returnObj.borderRight - ob.w2;
        ob.lz = -10f;

        return returnObj;
    }

    /// <summary>
    /// Returns small (FS_H6) text aligned left and top, used as a section heading.
    /// </summary>
    MGUIObject CreateSubTitle(string title)
    {
        MGTextField textField = createText(title, DSAssets.FS_H6, MGTextField.hAlign.left, MGTextField.vAlign.top, DSColors.UIDarkestGrey, DTranslation.GetMediumFont());

        return textField;
    }

    /// <summary>
    /// Opens the URL that was attached as the interaction's string value when the object was wired.
    /// </summary>
    void HandleURL(MGUIInteraction mguii)
    {
        Application.OpenURL(mguii.stringVal);
    }
    void HandleFB(MGUIInteraction mguii)
    {
        Application.OpenURL("https://links.example/facebook");
    }
    void HandleTwit(MGUIInteraction mguii)
    {
        Application.OpenURL("https://links.example/twitter");
    }
    void HandleSupport(MGUIInteraction mguii)
    {
        Application.OpenURL("https://support.example/support/discussions/11000000118");
    }
    /// <summary>
    /// Toggles the account state and updates the UI at once from the state before the toggle,
    /// without waiting for the connection result. Disconnecting also clears the default account and
    /// hides achievements; connecting shows achievements and switches the label to logout.
    /// </summary>
    void HandleGoogleLogin(MGUIInteraction mguii)
    {
        if (GooglePlayConnection.Instance.IsConnected)
        {
            GooglePlayConnection.Instance.Disconnect();
            GooglePlusAPI.Instance.ClearDefaultAccount();
            achievementButton.gameObject.SetActive(false);
            googleButtonLabel.setFont(DTranslation.GetMediumFont());
            googleButtonLabel.setTextSize(DSAssets.FS_H4 + DTranslation.GetSubtitleSizeModifier());
            googleButtonLabel.setString(UnitySheetsData.Copy.txt_mobile_login.GetCopy());
        }
        else
        {
            GooglePlayConnection.Instance.Connect();
            achievementButton.gameObject.SetActive(true);
            googleButtonLabel.setFont(DTranslation.GetMediumFont());
            googleButtonLabel.setTextSize(DSAssets.FS_H4 + DTranslation.GetSubtitleSizeModifier());
            googleButtonLabel.setString(UnitySheetsData.Copy.txt_mobile_logout.GetCopy());
        }
    }
    void HandleAchievements(MGUIInteraction mguii)
    {
        GooglePlayManager.Instance.ShowAchievementsUI();
    }
    void handleGraphics(MGUIInteraction obj)
	{
		UI_MenuSystem.instance.openUIScreen<UI_Screen_Graphics>(string.Empty);
	}

	void handleCredits(MGUIInteraction uii)
	{
		UI_MenuSystem.instance.openUIScreen<UI_Screen_EndCredits>("settings");
	}

	/// <summary>
	/// Leaving stops any playing voice and saves the primary user's data. It then reopens the
	/// stored previous screen by type with the stored input value and clears that value.
	/// </summary>
	protected override void handleCircle()
	{
		base.handleCircle();
		MGSoundManager.instance.StopVoice();
        UserDataManager.SaveUserData(UserDataManager.primaryUserId);
        UI_MenuSystem.instance.openUIScreen(previousScreen.GetType(), prevScreenCustomInputVal);
		prevScreenCustomInputVal = string.Empty;
	}

	/// <summary>
	/// Triangle resets the options to their defaults; language and quality are left as they are.
	/// </summary>
	protected override void handleTriangle()
	{
		base.handleTriangle();
		RestoreDefaultSettings();
	}

	/// <summary>
	/// The volumes go back to index 5 (the "0.5" step) and subtitles to index 0 (off).
	/// </summary>
	private void RestoreDefaultSettings()
	{
        _options.getItemByName(musicVolLabel, false).SetCycleIndex(5);
        _options.getItemByName(sfxVolLabel, false).SetCycleIndex(5);
        _options.getItemByName(diaVolLabel, false).SetCycleIndex(5);
        _options.getItemByName(subsLabel, false).SetCycleIndex(0);
    }

    /// <summary>
    /// Every frame the three volume indices are written back to the primary user, so user data
    /// follows the sliders; they are saved to storage when handleCircle calls SaveUserData.
    /// Pressing LeftControl while the screen is open also restores the defaults.
    /// </summary>
    public override void Update()
	{
		base.Update();
		UserDataManager.PrimaryUser.SetInt("musicVol", this._options.getItemByName(musicVolLabel, false).currentCycleIndex);
		UserDataManager.PrimaryUser.SetInt("sfxVol", this._options.getItemByName(sfxVolLabel, false).currentCycleIndex);
		UserDataManager.PrimaryUser.SetInt("narrationVol", this._options.getItemByName(diaVolLabel, false).currentCycleIndex);
		if (this._screenState == SCREEN_STATE.open && Input.GetKeyDown(KeyCode.LeftControl))
		{
			RestoreDefaultSettings();
		}
    }

    public void OnLanguageCycled()
    {
        UI_MenuSystem.instance.ReloadCurrentUIScreen();
    }
    /// <summary>
    /// Applies the stored gfxQuality level to the app, then rechecks the room lights for that
    /// level.
    /// </summary>
    public void OnQualityCycled()
    {
        int currentLevel = UserDataManager.PrimaryUser.GetInt("gfxQuality", 0);
        AppMain.instance.SetQualityLevel(currentLevel);
        UI_MenuSystem.instance._deathRoom.QualityCheckLights();
    }
}
