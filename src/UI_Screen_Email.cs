/*
 * Shows an incoming in-game message as a timed cutscene. createScreenArrangement picks the email
 * record by customInputVal, builds the layout, starts animating the elements in and schedules the
 * voice line. Update then counts screen time, and once the email's duration has passed it runs a
 * single outro that empties the texts and shrinks the bars, notifying the engine one second later.
 * A mouse click, X or Circle goes to Skip instead, which stops the voice and ends the cutscene at
 * once without the outro animations.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UI_Screen_Email : UI_Screen_DeathSquared_Base
{
    private MGUIObject smallMail, _headingBar, _whiteBar, underscoreBar;
    private MGTextField _heading, senderField, dateField, senderTitle, dateTitle, bodyField, msgPriority, msgLvl;
    private MGUIObject msgUnderscore, logoSprite;
    private List<MGUIObject> greyBars;

    private DEmail email;

    private float screenTime;
    private bool doingOutro;
    
    public UI_Screen_Email()
    {
    }
    public override void init()
    {
        base.init();
        // Switches off the base outro flag, because this screen runs its own outro from Update.
        _useScreenOutro = false;
    }

    protected override void createScreenArrangement()
    {
        mobileGameplayUI.Instance.TogglePlayerBars(false);

        screenName = UnitySheetsData.Copy.txt_ui_messageReceived.GetCopy();

        base.createScreenArrangement();
        // Reset every time the arrangement is built, so both the timer and the one-shot outro
        // guard start fresh.
        screenTime = 0; 
        doingOutro = false;
        // Update and PlayVoice both read this record, so it has to be set here before either of
        // them runs.
        email = UnitySheetsData.Email[customInputVal];
        UI_MenuSystem.ButtonPrompts.HideButtonPrompts();

        // The large mail icon and its label form a short intro: they grow from 1 and are removed
        // again from 4.
        var mailIcon = this.createSprite("gEmail");
        mailIcon.s = 2;
        var ringtonneLabel = this.createText(UnitySheetsData.Copy.txt_ui_messageReceived.GetCopy(), DSAssets.FS_H3, MGTextField.hAlign.center, MGTextField.vAlign.center, DSColors.UIMediumGrey, DTranslation.GetMediumFont());
        ringtonneLabel.ly = mailIcon.ly - mailIcon.h2 - GetScaled(75f);
        GrowBar(mailIcon, 1f, 0.01f);
        ShrinkBar(mailIcon, 4f, 0.01f);
        FillTextField(ringtonneLabel, ringtonneLabel.currentString, 1f, 1f);
        EmptyTextField(ringtonneLabel, 4f);

        createTitle(DSColors.UIRed, DSColors.UIMediumGrey, false);
        smallMail = createSprite("gEmailSmall");
        smallMail.s = 1.5f;
        // Puts the small icon one full icon width to the left of the title's left edge, on the
        // same line as the title.
        smallMail.lx = _screenTitle.lx - _screenTitle.w2 - smallMail.w;
        smallMail.ly = _screenTitle.ly;

        var background = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare, null);
        background.setColor(DSColors.UIBackgroundGrey);
        // Scaled so large that it covers the whole screen; z 1000 keeps it behind the other
        // elements.
        background.s = 1000000f;
        background.z = 1000f;

        _heading = createText(UnitySheetsData.Copy[email.subject].GetCopy(), DSAssets.FS_H2, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumGrey, DTranslation.GetMediumFont());
        _heading.x = leftBorder + leftPadding;
        _heading.y = _screenTitleBar.y - GetScaled(130f);
        _heading.z = -1f;
        // Sets the prefixed string straight away so that rendererWidth at the white bar below
        // measures the full "SUBJECT: ..." text.
        _heading.setString("SUBJECT: " + UnitySheetsData.Copy[email.subject].GetCopy());

        // create the + little space next to the heading
        _whiteBar = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare, null);
        _whiteBar.setColor(DSColors.UIBackgroundGrey);
		_whiteBar.name = "_whiteBar";
        _whiteBar.sy = 65f;
        _whiteBar.sz = -2f;
        _whiteBar.x = _heading.x + _heading.w + _whiteBar.w2 + GetScaled(11);
        _whiteBar.y = _heading.y + GetScaled(2);
        _whiteBar.z = 999f;
        
        // The width comes from the rendered heading plus a scaled margin of 60. lx is then
        // recomputed from the new half-width so the bar's left edge lines up with the heading's,
        // and the scale is also written to the transform directly.
        _whiteBar.sx = _heading.rendererWidth + GetScaled(60);
        _whiteBar.lx = _heading.lx + _whiteBar.w2;
		_whiteBar.transform.localScale = new Vector3(_whiteBar.sx, _whiteBar.sy, _whiteBar.sz);
        _headingBar = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare, null);
		_headingBar.name = "_headingBar";
        _headingBar.setColor(Color.clear);
        _headingBar.sy = 65f;
        _headingBar.sz = 1f;
        _headingBar.y = _heading.y + GetScaled(2);
        _headingBar.z = 390f;
        float contentLeft = leftBorder + leftPadding;
        // contentLeft is negated, so the width is positive when the content starts left of the
        // origin. For example, contentLeft = -800 gives a width of 800 × geoSquareScale, and the
        // bar is placed at x 0.
        float headingBarWidth = MGUIScreenBase.geoSquareScale * (-contentLeft);
		_headingBar.transform.localPosition = new Vector3(0, _headingBar.y, _headingBar.z);
        _headingBar.transform.localScale = new Vector3(headingBarWidth, _headingBar.sy, _headingBar.sz);

        senderTitle = createText("// Sender", DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumGrey, DSAssets.FontLink.BlenderMedium);
        senderTitle.lx = leftBorder + leftPadding;
        senderTitle.ly = _heading.ly - GetScaled(150f);
        senderField = createText(email.sender, DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkestGrey, DTranslation.GetMediumFont());
        // The value starts after the label's actual rendered width plus a scaled gap of 20, so it
        // follows the label whatever its length.
        senderField.lx = senderTitle.lx + senderTitle.rendererWidth + GetScaled(20f);
        senderField.ly = senderTitle.ly;

        dateTitle = createText("// Date", DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumGrey, DSAssets.FontLink.BlenderMedium);
        dateTitle.lx = leftBorder + leftPadding;
        dateTitle.ly = senderField.ly - GetScaled(70f);
        dateField = createText(email.date, DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkestGrey, DSAssets.FontLink.BlenderMedium);
        // Aligned to the sender value rather than to dateTitle, so both values start in the same
        // column.
        dateField.lx = senderField.lx;
        dateField.ly = senderField.ly - GetScaled(70f);


        System.DateTime dateTime = System.DateTime.Now;
        // Keeps today's month and day but moves the year to 2066; a current year of 2024 adds 42.
        // On 29 February the result falls back to 28 February because 2066 is not a leap year.
        dateTime = dateTime.AddYears(2066 - dateTime.Year);
        
        // "<BODY>" is only placeholder text; the localized body is filled in later from the
        // animation list.
        bodyField = createText("<BODY>", DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.bottom, DSColors.UIMediumGrey, DTranslation.GetMediumFont(), 90f);
        bodyField.setLineSpacing(15f); 
        bodyField.lx = leftBorder + leftPadding;
        bodyField.ly = dateField.ly - GetScaled(100f);

        underscoreBar = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare, null);
        underscoreBar.setColor(DSColors.UIMediumGrey);
        underscoreBar.sx = GetScaled(180f);
        underscoreBar.sy = 7f;
        underscoreBar.sz = 1f;
        underscoreBar.x = leftBorder + leftPadding + underscoreBar.w2;
        underscoreBar.y = bottomBorder + GetScaled(100f);
        underscoreBar.z = 995f;


        // The priority block is anchored 600 scaled units in from the right border, level with the
        // sender row.
        float priorityX = rightBorder - GetScaled(600f);


        msgPriority = createText("MESSAGE PRIORITY", DSAssets.FS_H6, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumGrey, DSAssets.FontLink.BlenderMedium);
        msgPriority.lx = priorityX;
        msgPriority.ly = senderField.ly;

        msgUnderscore = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare, null);
        msgUnderscore.setColor(DSColors.UIMediumGrey);
        msgUnderscore.sx = GetScaled(225f);
        msgUnderscore.sy = 1f;
        msgUnderscore.sz = 1f;
        msgUnderscore.ly = msgPriority.ly - GetScaled(20f);
        msgUnderscore.lx = priorityX + msgUnderscore.w2;
        msgLvl = createText("LEVEL 4: HIGH", DSAssets.FS_H6, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumGrey, DSAssets.FontLink.BlenderMedium);
        msgLvl.lx = priorityX;
        msgLvl.ly = msgUnderscore.ly - GetScaled(20f);
        msgLvl.lz = -12f;

        // Starts empty; any bar added to this list is grown in the intro and shrunk in the outro
        // along with the rest.
        greyBars = new List<MGUIObject>();

        logoSprite = createSprite<MGUIObject>("gOCLogo");
        logoSprite.s = 0.39f;
        // Places the logo at the right border plus half of contentLeft and top-aligns it with the
        // title.
        logoSprite.x = rightBorder + contentLeft * 0.5f;
        logoSprite.y = _screenTitle.y + _screenTitle.h2 - logoSprite.h2;
        logoSprite.z = _headingBar.z;
        // START
        GrowBar(logoSprite, 2.5f);
        GrowBar(smallMail, 2.5f);
        // Fill and grow calls get larger float values (2.5, 3.5, 4.5, 5.5), so the title comes
        // first, then the headings, then the values and finally the body.
        FillTextField(_screenTitle, _screenTitle.currentString, 2.5f);
        GrowBar(_screenTitleBar, 2.5f);
        FillTextField(_heading, "SUBJECT: " + UnitySheetsData.Copy[email.subject].GetCopy(), 3.5f);
        GrowBar(_headingBar, 2.5f);
        FillTextField(dateTitle, "// Date", 3.5f);
        FillTextField(dateField, dateTime.ToShortDateString(), 4.5f);
        FillTextField(senderTitle, "// Sender", 3.5f);
        // The sender shown here is the localized copy looked up by key, which replaces the raw
        // email.sender the field was created with.
        FillTextField(senderField, UnitySheetsData.Copy[email.sender].GetCopy(), 4.5f);

        FillTextField(bodyField, UnitySheetsData.Copy[email.body].GetCopy(), 5.5f);

        GrowBar(underscoreBar, 2.5f);
        FillTextField(msgPriority, msgPriority.currentString, 3.5f);
        GrowBar(msgUnderscore, 3.5f);
        FillTextField(msgLvl, "LEVEL 4: HIGH", 3.5f);
        foreach (MGUIObject greyBar in greyBars)
        {
            GrowBar(greyBar, 3.5f);
        }
        // End

        StartCoroutine("PlayVoiceRoutine");
    }

    private IEnumerator PlayVoiceRoutine()
    {
        // Waits 3.5 seconds, which matches the value passed for the heading fill, before the voice
        // plays.
        yield return new WaitForSeconds(3.5f);
        PlayVoice();
    }

    private void PlayVoice()
    {
        MGSoundManager.instance.PlayVoice(email.soundId, -1, true);
    }

    public override void Update()
    {
        base.Update();
        // Accumulated every frame and compared against email.duration below.
        screenTime += MGTime.deltaTime;

        if (Input.GetMouseButtonDown(0))
        {
            Skip();
        }

        // The doingOutro guard makes this block run once. Without it, every frame after the
        // duration would restart the exit animations and schedule another FinishedOutro.
        if (screenTime >= email.duration && !doingOutro)
        {
            doingOutro = true;
            EmptyTextField(_heading);
            EmptyTextField(senderTitle);
            EmptyTextField(senderField);
            EmptyTextField(dateTitle);
            EmptyTextField(dateField);
            EmptyTextField(_screenTitle);
            ShrinkBar(_screenTitleBar);
            EmptyTextField(bodyField, 0, 7);
            EmptyTextField(msgPriority);
            EmptyTextField(msgLvl);
            ShrinkBar(msgUnderscore);
            ShrinkBar(_headingBar);
            ShrinkBar(underscoreBar);
            ShrinkBar(logoSprite);
            ShrinkBar(smallMail);
            foreach (MGUIObject greyBar in greyBars)
            {
                ShrinkBar(greyBar);
            }
            // The one-second delay lets the shrink and empty animations play before the engine is
            // told the cutscene is over.
            Invoke("FinishedOutro", 1f);
        }
    }

    private void FinishedOutro()
    {
        GE_Engine.instance.OnCutsceneFinished();
    }

    protected override void handleX(int userId = -1)
    {
        Skip();
        return;
    }

    protected override void handleCircle()
    {
        Skip();
    }

    /// <summary>
    /// Ends the cutscene immediately: the pending voice coroutine is cancelled and any playing
    /// voice is stopped before the engine is notified.
    /// </summary>
    private void Skip()
    {
        StopCoroutine("PlayVoiceRoutine");
        MGSoundManager.instance.StopVoice();
        GE_Engine.instance.OnCutsceneFinished();
        return;
    }
}
