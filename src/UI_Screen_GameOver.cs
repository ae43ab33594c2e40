/*
 * Shows the end-of-session report after a test completes or fails, with session time, deaths and a
 * tap-to-continue strip that leads back to mode select. The custom input value fail picks the
 * terminated title; any other value shows the completed title. The X button and a tap on the
 * yellow strip both set the menu state and open mode select.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class UI_Screen_GameOver : UI_Screen_DeathSquared_Base
{
    /// <summary>
    /// Points at the most recently initialised screen; init assigns it and instance returns it.
    /// </summary>
    private static UI_Screen_GameOver _instance = null;
    
    public GAMEOVER_TYPE gameoverType;

    private MGTextField _mainTitle;
    private bool _didShowVaultUnlocked = false;
    private bool _vaultUnlockMessageInProgress = false;
    private float _vaultUnlockTime = 0f;

    public UI_Screen_GameOver() { }

    public override void init()
    {
        base.init();

        _instance = this;
    }

    public static UI_Screen_GameOver instance
    {
        get { return _instance; }
    }

    protected override void createScreenArrangement()
    {
        screenName = "// " + UnitySheetsData.Copy.txt_ui_systemReport.GetCopy();
        
        base.createScreenArrangement();

        TMP_FontAsset heavyFont = DTranslation.GetHeavyFont();
        float heavyFontSize = DSAssets.FS_H3;
        // When the localized heavy font is the BlenderHeavy asset the title uses the larger FS_H0
        // size; other heavy fonts keep FS_H3.
        if (heavyFont == DSAssets.FontLink.BlenderHeavy)
        {
            heavyFontSize = DSAssets.FS_H0;
        }

        if (_customInputVal == "fail")
        {
            _mainTitle = createText(UnitySheetsData.Copy.txt_ui_testTerminated.GetCopy(),
                heavyFontSize, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumDarkGrey, heavyFont);
        }
        else
        {
            _mainTitle = createText(UnitySheetsData.Copy.txt_ui_testComplete.GetCopy(),
                heavyFontSize, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumDarkGrey, heavyFont);
        }
        _mainTitle.x = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding;

        //time
        float sessionTime = GE_Engine.instance.sessionTime;
        // Example: 125.7 seconds gives 2 minutes and 5 seconds, padded to 02:05. A session of 100
        // minutes or more shows three minute digits.
        int sessionTimeMin = (int)Mathf.Floor(sessionTime / 60);
        int sessionTimeSec = (int)Mathf.Floor(sessionTime) % 60;

        string minString = sessionTimeMin.ToString();
        if (minString.Length < 2)
        {
            minString = "0" + minString;
        }

        string secString = sessionTimeSec.ToString();
        if (secString.Length < 2)
        {
            secString = "0" + secString;
        }


        MGUIObject crossBoneIcon = createSprite("gSkullIcon");
        crossBoneIcon.s = 2;
        // The icons sit in a row 120 scaled units above the title's top, the skull at the left
        // padding and the clock 300 scaled units to its right. Each number sits 75 scaled units
        // right of its icon.
        crossBoneIcon.x = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding + crossBoneIcon.w2;
        crossBoneIcon.y = _mainTitle.y + _mainTitle.h2 + MGUIScreenBase.GetScaled(120);

        MGUIObject timeIcon = createSprite("gTimeIcon");
        timeIcon.s = 2;
        timeIcon.y = crossBoneIcon.y;
        timeIcon.x = crossBoneIcon.x + MGUIScreenBase.GetScaled(300);

        
        MGTextField time = createText(minString + ":" + secString,
            DSAssets.FS_H2, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumDarkGrey, DSAssets.FontLink.BlenderMedium);
        time.y = timeIcon.y;
        time.x = timeIcon.x + MGUIScreenBase.GetScaled(75);
       

        //deaths
        MGTextField deaths = createText(GE_Settings.deathsInSession.ToString(),
            DSAssets.FS_H2, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumDarkGrey, DSAssets.FontLink.BlenderMedium);
        deaths.y = crossBoneIcon.y;
        deaths.x = crossBoneIcon.x + MGUIScreenBase.GetScaled(75);

        //greyline
        MGUIObject greyLine = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        greyLine.setColor(DSColors.UIMediumDarkGrey);
        greyLine.sx = MGUIScreenBase.GetScaled(180);
        greyLine.sy = 7;
        // The grey line sits 75 scaled units below the title's bottom.
        greyLine.y = _mainTitle.y - _mainTitle.h2 - MGUIScreenBase.GetScaled(75);
        greyLine.x = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding + greyLine.w2;

        MGTextField returnText = createText("[ " + UnitySheetsData.Copy.txt_mobile_tapContinue.GetCopy() + " ]", DSAssets.FS_H2, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkGrey, DTranslation.GetHeavyFont());
        returnText.y = MGUIScreenBase.bottomBorder + MGUIScreenBase.GetScaled(200);
        returnText.x = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding;
        
        MGUIObject yellowLineUnder = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        yellowLineUnder.transform.SetParent(returnText.transform);
        yellowLineUnder.setColor(DSColors.UIYellow);
        yellowLineUnder.LPZ();
        yellowLineUnder.sy = 150;
        // 14.5 and 7.25 turn containerWidth into the strip's width and its half. The strip is
        // offset by half its unpadded width, so the 100 scaled units of padding split evenly past
        // both ends of the text.
        yellowLineUnder.sx = returnText.containerWidth * 14.5f + MGUIScreenBase.GetScaled(100);
        yellowLineUnder.x = returnText.x + returnText.containerWidth * 7.25f;
        yellowLineUnder.lz = 23.5f;

        // Makes the strip tappable; a tap calls ReturnToMenu.
        UI_MenuSystem.instance.getCurrentScreen().setObjectInteraction(yellowLineUnder, ReturnToMenu);


        base.createScreenArrangement();
    }

    public void setPostCarnageReport(List<GE_PlayerBase> inPlayers)
    {
    }

    protected override void handleX(int userId = -1)
    {
        // X leaves the report the same way a tap on the strip does.
        AppMain.instance.setState(MAINSTATE.menu);
        UI_MenuSystem.instance.openUIScreen<UI_Screen_ModeSelect>();
    }

    private void ReturnToMenu(MGUIInteraction mguii)
    {
        AppMain.instance.setState(MAINSTATE.menu);
        UI_MenuSystem.instance.openUIScreen<UI_Screen_ModeSelect>();
    }
}
