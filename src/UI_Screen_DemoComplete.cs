/*
 * Builds the results screen shown when the demo ends. createScreenArrangement lays out a heading
 * and bar, two blocks of body copy, a privileges list with a separator, a logo and one continue
 * button, placing most pieces relative to the heading and to a right-hand anchor. Update waits
 * just over one second of scaled game time, then plays a voice line once. Choosing continue stops
 * that voice, ends any subtitles and opens UI_Screen_DemoScreen. The voice timer and flag are
 * reset on every arrangement, so a screen that is arranged again plays the line again.
 */
using System;
using UnityEngine;

public class UI_Screen_DemoComplete : UI_Screen_DeathSquared_Base
{
    private MGUIObject _logoSprite;
    private MGTextField _heading;
    private MGUIObject _headingBar;

    private UIO_SelectorStack _options;

    /// <summary>
    /// Seconds of scaled time that Update adds up before the voice line starts; it only advances
    /// while playedVO is false.
    /// </summary>
    private float voTimer = 0;
    private bool playedVO = false;

    /// <summary>
    /// Each \n starts a new line inside the single text field made from the string, so changing the
    /// breaks changes the block's height and where its bottom-aligned text sits.
    /// </summary>
    private string bigTextCopy = "YOU HAVE QUALIFIED\nAS A LEVEL 01 JUNIOR\nTESTING TECHNICIAN.";
    private string smallTextCopy = "Soon you'll be moving through the ranks\nto one of many divisions of Omnicorp.";
    private string privTextCopy = "//  Desk\n//  Chair\n//  Stapler\n//  1x Toilet Break\n//  AI Co-worker";

    public UI_Screen_DemoComplete()
    {

    }

    protected override void createScreenArrangement()
    {
        // These are reset here, not only in the field initialisers, so a screen object that is
        // arranged again plays its voice line again.
        voTimer = 0;
        playedVO = false;

        screenName = "SUCCESS";

        base.createScreenArrangement();
        createSelectionBar();

        _selectionBar.z = 1000f;


        UI_MenuSystem.instance.ToggleUIPlayersVisible(false);

        UI_MenuSystem.instance.showVignette();
        UI_MenuSystem.ButtonPrompts.HideButtonPrompts();

        createTitle(DSColors.UIDarkGrey, DSColors.UIMediumGrey, false);

        // Right-hand layout edge: the heading bar ends here, and the privileges column starts
        // GetScaled(400) to its left.
        float rightFieldAnchor = (MGUIScreenBase.rightBorder - MGUIScreenBase.leftPadding);

        float copyX = -940.4661f;

        _heading = createText("CONGRATULATIONS!", DSAssets.FS_H2, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumGrey, DSAssets.FontLink.BlenderMedium);
        _heading.x = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding;
        // The blocks below hang downward from the heading. The big copy sits 100 scaled units
        // under it and the small copy 375 under it, both measured from the heading's h2 offset.
        _heading.y = _screenTitleBar.y - MGUIScreenBase.GetScaled(130);

        _headingBar = this.createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        _headingBar.setColor(DSColors.UIMediumGrey);
        _headingBar.sx = 1050f; _headingBar.sy = 65f; _headingBar.sz = 1f;
        _headingBar.y = _heading.y;
        _headingBar.z = 390f;
        // Subtracting w2 puts the bar's right end on rightFieldAnchor, and the logo below is
        // placed back from that same end.
        _headingBar.x = rightFieldAnchor - _headingBar.w2;

        MGTextField bigCopy = createText(bigTextCopy, DSAssets.FS_H2, MGTextField.hAlign.left, MGTextField.vAlign.bottom, DSColors.UIDarkerGrey, DSAssets.FontLink.BlenderMedium, MGUIScreenBase.GetScaled(50));
        bigCopy.x = copyX;
        bigCopy.y = _heading.y - _heading.h2 - MGUIScreenBase.GetScaled(100);

        MGTextField smallCopy = createText(smallTextCopy, DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.bottom, DSColors.UIDarkGrey, DSAssets.FontLink.BlenderMedium, MGUIScreenBase.GetScaled(50));
        smallCopy.x = copyX;
        smallCopy.y = _heading.y - _heading.h2 - MGUIScreenBase.GetScaled(375);

        MGTextField privCopyTitle = createText("PRIVILEGES INCLUDE", 32f, MGTextField.hAlign.left, MGTextField.vAlign.bottom, DSColors.UIDarkGrey, DSAssets.FontLink.BlenderMedium);
        // The title takes the big copy's y, so the privileges column lines up with the large text
        // on the left.
        privCopyTitle.y = bigCopy.y;
        privCopyTitle.x = (rightFieldAnchor - MGUIScreenBase.GetScaled(400));

        MGUIObject privCopySeperator = this.createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        privCopySeperator.setColor(DSColors.UIMediumGrey);
        privCopySeperator.sx = MGUIScreenBase.GetScaled(400); privCopySeperator.sy = 7f; privCopySeperator.sz = 1f;
        privCopySeperator.x = privCopyTitle.x + privCopySeperator.w2;
        // The separator sits a full title height plus 30 scaled units below the title, and the
        // list sits a further 30 below the separator.
        privCopySeperator.y = privCopyTitle.y - privCopyTitle.h - MGUIScreenBase.GetScaled(30);

        MGTextField privCopy = createText(privTextCopy, DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.bottom, DSColors.UIDarkGrey, DSAssets.FontLink.BlenderMedium);
        privCopy.y = privCopySeperator.y - MGUIScreenBase.GetScaled(30);
        privCopy.x = privCopyTitle.x;


        _logoSprite = createSprite("gOCLogo");
        _logoSprite.s = 0.35f;
        _logoSprite.x = _headingBar.x + _headingBar.w2 - (76f); //agh hack for the logo being offset 
        _logoSprite.y = _screenTitle.y + _screenTitle.h2 - _logoSprite.h2;
        _logoSprite.z = _headingBar.z;

        _options = this.createObj<UIO_SelectorStack>("STACK");
        _options.lineHeight = MGUIScreenBase.GetScaled(400);
        _options.fontOverride = DTranslation.GetHeavyFont();
        _options.fontSizeOverride = DSAssets.FS_H02;
        // When the translated heavy font is not a Blender face, the larger FS_H02 size is replaced
        // by FS_H2.
        if (!DTranslation.GetHeavyFont().name.Contains("Blender"))
        {
            _options.fontSizeOverride = DSAssets.FS_H2;
        }
        _options.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B, 0, 0), DSAssets.DSAnimationValues.G_EaseDuration_C, 0, DSAssets.DSCurves.easeOutLong);

        // The item calls handleContinue. It is then looked up again by the same copy string to
        // give controller focus its starting item, so both calls must use identical text.
        UIO_SelectorStackItem continueItem = _options.addToSelectionList(UnitySheetsData.Copy.txt_ui_continue.GetCopy(), "continue", new string[] { string.Empty }, UIO_SelectorStackItem.StackItemType.Button, handleContinue, 0, -1, -1, 0, false);
        continueItem.y = MGUIScreenBase.bottomBorder + MGUIScreenBase.GetScaled(200);
        // Lines the button label up with the left edge of the body copy.
        continueItem._stringField.x = copyX;
        _currentControllerObj = _options.getItemByName(UnitySheetsData.Copy.txt_ui_continue.GetCopy(), false);
        continueItem._stringField.z = 950f;
    }

    private void handleContinue(MGUIInteraction obj)
	{
        // The voice is stopped and subtitles are ended before the screen switches, so the line
        // started in Update is not left running into the next screen.
        MGSoundManager.instance.StopVoice();
        if (UIO_Subtitles.Instance != null)
        {
            UIO_Subtitles.Instance.EndSubtitles();
        }

        UI_MenuSystem.instance.openUIScreen<UI_Screen_DemoScreen>(string.Empty);
        
    }

    public override void Update()
    {
        base.Update();

        // The voice is only scheduled while the screen is not closing or closed, so leaving within
        // the first second skips it.
        if (!playedVO && _screenState != SCREEN_STATE.closing && _screenState != SCREEN_STATE.closed)
        {
            // Time.deltaTime is scaled by Time.timeScale, so with a time scale of 0 this timer
            // never passes one second. DemoScreen counts unscaled time instead.
            voTimer += Time.deltaTime;
            if (voTimer > 1f)
            {
                // Setting playedVO right after the call means the line starts once per
                // arrangement.
                MGSoundManager.instance.PlayVoice(UnitySheetsData.Sound.DEMO_end.id, -1, true);
                playedVO = true;
            }
        }
    }
}
