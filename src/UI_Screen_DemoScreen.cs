/*
 * Builds the demo's end screen, which keeps several loops running every frame until the player
 * picks play again; that stops voice and subtitles and opens UI_Screen_Landing.
 * createScreenArrangement builds the button, footer text and logo, a stripe row, a review quote
 * field, a screenshot quad whose material cross-fades between two textures, and two banners made
 * by CreateScrollPanel. Update counts unscaled time and plays a voice line once after voTime
 * seconds. It fades each quote out after quoteChangeTime and swaps it in UpdateQuoteLine, and
 * advances screenshots through IncrementScreenshot. It also leapfrogs the two banners so one
 * always follows the other across the screen.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_Screen_DemoScreen : UI_Screen_DeathSquared_Base
{
    /// <summary>
    /// quotes and attributes are read with the same quoteIndex. They must stay the same length and
    /// in matching order, or reaching a quote with no attribution throws.
    /// </summary>
    string[] quotes = new string[]
    {
        "Death Squared is actually\na brilliant puzzler",
        "Death Squared will test\nyour wits and tickle\nyour funny bone",
        "A charming game that is\nvery addictive and has\nthat \"one more go\" effect\nthat makes it hard to\nput down!",
        "If you want your puzzlers\nto be thought-provoking\nwith a dash of dry humour,\nyou can’t go wrong\nwith Death Squared.",
        "Our new favourite\nNintendo Switch Co-Op Game",
        "Bodyguard,\nbodyguard,\nbodyguard",
        "One of the most fun things\nI played on the show floor",
        "It's challenging, but in a\nway that can be understood\nby anyone from a\nhardened puzzle fan to\nkids and grandparents.",
        "If you have a girlfriend\nor a boyfriend who wasn’t\ninto gaming, this is the\ngame to play with them.",

    };

    string[] attributes = new string[]
    {
        "Pocket Gamer 9/10",
        "Nintendo Enthusiast 9/10",
        "SwitchPlayer",
        "Nintendo Life 8/10",
        "IGN",
        "Kinda Funny",
        "Sam Writer, PC Gamer Show",
        "Jordan Critic, Polygon",
        "Casey Player, Destructoid",

    };

    private MGTextField quoteField = null;
    private MGTextField attributeField = null;
    private float quoteTimer = 0;
    /// <summary>
    /// True while the current quote fades out. UpdateQuoteLine clears it once the text has been
    /// swapped.
    /// </summary>
    private bool quoteFadingOut = false;
    private int quoteIndex = 0;
    private MGUIObject scrollPanelA = null;
    private MGUIObject scrollPanelB = null;

    /// <summary>
    /// currentScrollPanel is the banner further to the right. Update watches its left edge and,
    /// once that edge crosses the left border, moves the other banner in behind it.
    /// </summary>
    private MGUIObject currentScrollPanel;
    private MGUIObject secondScrollPanel;

    private MGUIObject screenshot = null;
    private MeshRenderer screenshotRenderer = null;
    /// <summary>
    /// Starts at -1 so the first IncrementScreenshot call during arrangement lands on index 0.
    /// </summary>
    private int screenshotIndex = -1;
    private float screenshotTimer = 0;
    private float screenshotFader = 0;
    /// <summary>
    /// Quote opacity from 0 to 1, stepped by 0.02 each frame rather than each second, so a full
    /// fade takes 50 frames whatever the frame time.
    /// </summary>
    private float quoteAlpha = 1;

    private float quoteChangeTime = 4f;
    /// <summary>
    /// Distance each banner moves left every frame. It is not multiplied by frame time.
    /// </summary>
    private float scrollSpeed = 5;
    private float screenshotChangeTime = 4f;


    private float voTimer = 0;
    private bool voPlayed = false;
    /// <summary>
    /// Seconds of unscaled time before the end-screen voice line plays.
    /// </summary>
    private float voTime = 1;


    public UI_Screen_DemoScreen()
    {

    }

    protected override void createScreenArrangement()
    {
        voTimer = 0;
        voPlayed = false;

        base.createScreenArrangement();
        createSelectionBar();

        _selectionBar.z = 1000f;

        // The base arrangement's title and title bar are hidden rather than left showing.
        _screenTitle.gameObject.SetActive(false);
        _screenTitleBar.gameObject.SetActive(false);

        UIO_SelectorStack options = this.createObj<UIO_SelectorStack>("STACK");
        options.lineHeight = MGUIScreenBase.GetScaled(400);
        options.fontOverride = DTranslation.GetHeavyFont();
        options.fontSizeOverride = DSAssets.FS_H02;
        if (!DTranslation.GetHeavyFont().name.Contains("Blender"))
        {
            options.fontSizeOverride = DSAssets.FS_H2;
        }
        options.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B, 0, 0), DSAssets.DSAnimationValues.G_EaseDuration_C, 0, DSAssets.DSCurves.easeOutLong);

        UIO_SelectorStackItem continueItem = options.addToSelectionList(UnitySheetsData.Copy.txt_ui_playAgain.GetCopy(), "continue", new string[] { string.Empty }, UIO_SelectorStackItem.StackItemType.Button, HandlePlayAgain, 0, -1, -1, 0, false);
        continueItem.y = MGUIScreenBase.bottomBorder + MGUIScreenBase.GetScaled(300);
        // sideAnchor below repeats this expression, so the button label and the footer text share
        // one left reference.
        continueItem._stringField.x = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding - MGUIScreenBase.GetScaled(100);
        _currentControllerObj = options.getItemByName(UnitySheetsData.Copy.txt_ui_playAgain.GetCopy(), false);


        // Bottom System Crap
        float sideAnchor = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding - MGUIScreenBase.GetScaled(100);

        MGTextField sf_field = createText("GAMESITE.EXAMPLE", DSAssets.FS_B1, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkGrey, DSAssets.FontLink.BlenderMedium);
        sf_field.x = sideAnchor - MGUIScreenBase.GetScaled(109);
        sf_field.y = MGUIScreenBase.bottomBorder + MGUIScreenBase.GetScaled(100);

        MGTextField calvavex_field = createText("STUDIOSITE.EXAMPLE", DSAssets.FS_B1, MGTextField.hAlign.right, MGTextField.vAlign.center, DSColors.UIDarkGrey, DSAssets.FontLink.BlenderMedium);
        calvavex_field.x = MGUIScreenBase.rightBorder - MGUIScreenBase.leftPadding;
        calvavex_field.y = sf_field.y;

        MGUIObject calvavex_spr = createSprite("gCALVAVEX_Logo");
        calvavex_spr.s = 0.2f;
        calvavex_spr.x = calvavex_field.x + MGUIScreenBase.GetScaled(40) + calvavex_spr.w2;
        calvavex_spr.y = MGUIScreenBase.bottomBorder + MGUIScreenBase.GetScaled(30) + calvavex_spr.h2;
        calvavex_spr.lz = 1000;


        MGUIObject stripeObj = this.createObj<MGUIObject>("_stripeObj");
        stripeObj.LPZ();
        float lineHeight = 0f;
        // Twenty angled lines, stepped line.s + 250 apart starting just left of the left border.
        // They are children of stripeObj, so setting stripeObj.y afterwards moves the whole row.
        for (int l = 0; l < 20; l++)
        {
            MGUIObject line = stripeObj.createObj<MGUIObject>(DSAssets.UIPrefabs.Line45Thick);
            MGMeshUtil.setMeshColor(line, DSColors.UIYellow);
            line.s = 17f;
            line.sy = 50f;
            line.x = MGUIScreenBase.leftBorder - MGUIScreenBase.leftPadding + ((line.s + (250f)) * l);
            line.z = 290f;
            lineHeight = line.h;
        }
        stripeObj.y = MGUIScreenBase.GetScaled(100);





        quoteField = createText(quotes[0], 60, MGTextField.hAlign.left, MGTextField.vAlign.center, Color.black, DSAssets.FontLink.BlenderHeavy);
        quoteField.x = sf_field.x - MGUIScreenBase.GetScaled(100);
        quoteField.y = stripeObj.y;
        // quoteIndex is 0 here. This first quote is wrapped in quote marks with a dash before its
        // attribution, while UpdateQuoteLine formats later quotes with a grey colour tag instead.
        quoteField.setString(string.Format("\"{0}\"\n- {1}", quotes[quoteIndex].ToUpper(), attributes[quoteIndex].ToUpper()));

        //---------------------
        // Create Screenshot

        screenshot = this.createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        screenshot.setColor(DSColors.Red);
        screenshot.sy = 750;
        // 1.7777778 is 16/9, so the 750-unit height gives a width of about 1333.3.
        screenshot.sx = screenshot.sy * 1.7777778f;
        // Subtracting w2 puts the quad's right edge on the right border, matching how the other
        // pieces are anchored.
        screenshot.x = MGUIScreenBase.rightBorder - screenshot.w2;
        screenshot.y = stripeObj.y;

        screenshotRenderer = screenshot.GetComponent<MeshRenderer>();
        // IncrementScreenshot and Update drive this material's _MainTex, _SecondTex and _Fade
        // properties.
        screenshotRenderer.material = DemoAssets.Instance.uiTexture;

        // This first call moves screenshotIndex from -1 to 0 and loads the first two textures.
        IncrementScreenshot();

        //---------------
        // Create Scroll Panels

        scrollPanelA = CreateScrollPanel();
        scrollPanelB = CreateScrollPanel();

        currentScrollPanel = scrollPanelA;
        secondScrollPanel = scrollPanelB;

        // B starts w2 past the right border with A directly after it, so both enter from the right
        // with no gap. The current panel is A, the one further right.
        scrollPanelB.x = MGUIScreenBase.rightBorder + scrollPanelB.w2;
        scrollPanelA.x = scrollPanelB.x + scrollPanelB.w;
        scrollPanelA.y = scrollPanelB.y = MGUIScreenBase.topBorder - scrollPanelA.h2;
    }

    /// <summary>
    /// Builds one banner: a clear quad holding numbers, underlines, feature text and slashes laid
    /// left to right. xAccum grows by each item's width plus a gap, and its final value becomes the
    /// panel width.
    /// </summary>
    private MGUIObject CreateScrollPanel()
    {
        MGUIObject panel = this.createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        panel.setColor(Color.clear);
        panel.sx = 7500;
        panel.sy = 300;

        float xAccum = 00;

        List<MGUIObject> toParent = new List<MGUIObject>();

        MGTextField stat1 = createText("01", DSAssets.FS_H2, MGTextField.hAlign.center, MGTextField.vAlign.center, DSColors.UIDarkGrey, DSAssets.FontLink.BlenderHeavy);
        stat1.setSpacing(0.2f);
        // Each item is parented to the panel and recorded in toParent, so it can be detached and
        // reattached when the panel is resized at the end.
        stat1.transform.SetParent(panel.transform);
        stat1.lz = -10;
        stat1.ly = 0;
        stat1.x = xAccum;

        toParent.Add(stat1);

        MGUIObject stat1line = this.createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        stat1line.setColor(DSColors.UIDarkGrey);
        stat1line.sx = MGUIScreenBase.GetScaled(55);
        stat1line.sy = 10;
        stat1line.sz = 1;
        stat1line.transform.SetParent(panel.transform);

        // The underline sits 35 scaled units below its number and shares its x.
        stat1line.y = stat1.y - MGUIScreenBase.GetScaled(35);
        stat1line.x = stat1.x;

        toParent.Add(stat1line);

        // Just a line to Stat2

        xAccum += MGUIScreenBase.GetScaled(100);

        MGTextField stat2 = createText(UnitySheetsData.Copy.txt_ui_feature1_steam.GetCopy(), DSAssets.FS_H02, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkestGrey, DTranslation.GetHeavyFont());
        stat2.transform.SetParent(panel.transform);
        stat2.LPZ();
        stat2.lz = -10;
        stat2.x = xAccum;

        toParent.Add(stat2);
        // The next x is the text's containerWidth times 14.5, plus a scaled 100 gap, which is
        // where the slash goes.
        xAccum += stat2.containerWidth * 14.5f + MGUIScreenBase.GetScaled(100);

        MGUIObject slash1 = this.createObj<MGUIObject>(DSAssets.UIPrefabs.Line45);
        slash1.name = "slash1";
        slash1.setColor(DSColors.UIDarkGrey);
        slash1.s = 8;
        slash1.transform.SetParent(panel.transform);
        slash1.LPZ();
        slash1.lz = -10;
        slash1.x = xAccum;
        toParent.Add(slash1);

        // Just a line to Stat3
        xAccum += 100;

        MGTextField stat3 = createText("02", DSAssets.FS_H2, MGTextField.hAlign.center, MGTextField.vAlign.center, DSColors.UIDarkGrey, DSAssets.FontLink.BlenderHeavy);
        stat3.setSpacing(0.2f);
        stat3.transform.SetParent(panel.transform);
        stat3.lz = -10;
        stat3.ly = 0;
        stat3.x = xAccum;

        toParent.Add(stat3);

        MGUIObject stat3line = this.createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        stat3line.setColor(DSColors.UIDarkGrey);
        stat3line.sx = MGUIScreenBase.GetScaled(55);
        stat3line.sy = 10;
        stat3line.sz = 1;
        stat3line.transform.SetParent(panel.transform);

        stat3line.y = stat3.y - MGUIScreenBase.GetScaled(35);
        stat3line.x = stat3.x;

        toParent.Add(stat3line);

        // Just a line to Stat4

        xAccum += MGUIScreenBase.GetScaled(100);

        MGTextField stat4 = createText(UnitySheetsData.Copy.txt_ui_feature3.GetCopy(), DSAssets.FS_H02, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkestGrey, DTranslation.GetHeavyFont());
        stat4.transform.SetParent(panel.transform);
        stat4.LPZ();
        stat4.lz = -10;
        stat4.x = xAccum;

        toParent.Add(stat4);
        xAccum += stat4.containerWidth * 14.5f + MGUIScreenBase.GetScaled(100);

        MGUIObject slash2 = this.createObj<MGUIObject>(DSAssets.UIPrefabs.Line45);
        slash2.name = "slash2";
        slash2.setColor(DSColors.UIDarkGrey);
        slash2.s = 8;
        slash2.transform.SetParent(panel.transform);
        slash2.LPZ();
        slash2.lz = -10;
        slash2.x = xAccum;
        toParent.Add(slash2);


        xAccum += MGUIScreenBase.GetScaled(100);

        MGTextField stat5 = createText("03", DSAssets.FS_H2, MGTextField.hAlign.center, MGTextField.vAlign.center, DSColors.UIDarkGrey, DSAssets.FontLink.BlenderHeavy);
        stat5.setSpacing(0.2f);
        stat5.transform.SetParent(panel.transform);
        stat5.lz = -10;
        stat5.ly = 0;
        stat5.x = xAccum;

        toParent.Add(stat5);

        MGUIObject stat5line = this.createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        stat5line.setColor(DSColors.UIDarkGrey);
        stat5line.sx = MGUIScreenBase.GetScaled(55);
        stat5line.sy = 10;
        stat5line.sz = 1;
        stat5line.transform.SetParent(panel.transform);

        stat5line.y = stat5.y - MGUIScreenBase.GetScaled(35);
        stat5line.x = stat5.x;

        toParent.Add(stat5line);

        xAccum += MGUIScreenBase.GetScaled(100);

        MGTextField stat6 = createText(UnitySheetsData.Copy.txt_ui_feature4.GetCopy(), DSAssets.FS_H02, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkestGrey, DTranslation.GetHeavyFont());
        stat6.transform.SetParent(panel.transform);
        stat6.LPZ();
        stat6.lz = -10;
        stat6.x = xAccum;

        toParent.Add(stat6);

        // Only a 50-unit gap here, so lilText sits closer to stat6 than the other items sit to
        // their neighbours.
        xAccum += stat6.containerWidth * 14.5f + MGUIScreenBase.GetScaled(50);

        MGTextField lilText = createText(UnitySheetsData.Copy.txt_ui_feature5.GetCopy(), DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkGrey, DTranslation.GetMediumFont());
        lilText.setLineSpacing(-23);
        lilText.transform.SetParent(panel.transform);
        lilText.LPZ();
        lilText.lz = -10;
        lilText.x = xAccum;

        toParent.Add(lilText);
        xAccum += lilText.containerWidth * 14.5f + MGUIScreenBase.GetScaled(100);

        MGUIObject slash3 = this.createObj<MGUIObject>(DSAssets.UIPrefabs.Line45);
        slash3.name = "slash3";
        slash3.setColor(DSColors.UIDarkGrey);
        slash3.s = 8;
        slash3.transform.SetParent(panel.transform);
        slash3.LPZ();
        slash3.lz = -10;
        slash3.x = xAccum;
        toParent.Add(slash3);

        xAccum += MGUIScreenBase.GetScaled(100);

        // Items are detached before sx changes. Unity's SetParent keeps world positions by
        // default, so resizing and shifting the panel neither scales nor moves them.
        foreach (MGUIObject obj in toParent)
        {
            obj.transform.SetParent(null);
        }

        // The panel takes the total run length as its width, and lx moves by w2. If items end at
        // xAccum 3000, the panel is 3000 wide with its left edge where its centre was, which is
        // where stat1 was placed at xAccum 0.
        panel.sx = xAccum;
        panel.lx += panel.w2;

        // The items are reattached after resizing so that Update's moves of the panel carry all of
        // them together.
        foreach(MGUIObject obj in toParent)
        {
            obj.transform.SetParent(panel.transform);
        }

        return panel;
    }

    private void HandlePlayAgain(MGUIInteraction obj)
    {
        // The voice and subtitles are stopped before the landing screen opens, so the end-screen
        // line does not keep running.
        MGSoundManager.instance.StopVoice();
        if (UIO_Subtitles.Instance != null)
        {
            UIO_Subtitles.Instance.EndSubtitles();
        }

        UI_MenuSystem.instance.openUIScreen<UI_Screen_Landing>(string.Empty);

    }

    public void IncrementScreenshot()
    {
        screenshotIndex++;
        // Both the index and next wrap to 0. With 3 screenshots the pairs run 0/1, 1/2, 2/0, 0/1.
        // There must be at least one screenshot, since index 0 is read even when the list is
        // empty.
        if (screenshotIndex >= DemoAssets.Instance.screenshots.Count)
        {
            screenshotIndex = 0;
        }

        int next = screenshotIndex + 1;
        if(next >= DemoAssets.Instance.screenshots.Count)
        {
            next = 0;
        }

        screenshotRenderer.material.SetTexture("_MainTex", DemoAssets.Instance.screenshots[screenshotIndex]);
        screenshotRenderer.material.SetTexture("_SecondTex", DemoAssets.Instance.screenshots[next]);
        // Resetting _Fade to 0 shows the new _MainTex, which was the previous _SecondTex, so the
        // swap causes no visible jump.
        screenshotRenderer.material.SetFloat("_Fade", 0);
    }

    public override void Update()
    {
        base.Update();

        if (!voPlayed && _screenState != SCREEN_STATE.closing && _screenState != SCREEN_STATE.closed)
        {
            // Unscaled time lets the voice play even when the game's time scale is 0.
            voTimer += MGTime.deltaTimeUnscaled;
            if (voTimer >= voTime)
            {
                voPlayed = true;
                MGSoundManager.instance.PlayVoice(UnitySheetsData.Sound.DEMO_endscreen.id, -1, true);

            }
        }

        quoteTimer += MGTime.deltaTimeUnscaled;

        if (quoteFadingOut)
        {
            // Once the quote has fully faded out, the next quote is loaded at alpha 0 and fades in
            // over the following frames.
            if (quoteAlpha <= 0)
            {
                UpdateQuoteLine();
            }
            else
            {
                quoteAlpha -= 0.02f;
            }
        }
        else
        {
            if(quoteAlpha >= 1)
            {
                quoteAlpha = 1;
            }
            else
            {
                quoteAlpha += 0.02f;
            }
        }

        // Multiplying black by alpha also scales its alpha channel, giving (0,0,0,alpha), which is
        // what fades the text.
        quoteField.setColor(Color.black * quoteAlpha);

        // quoteTimer is only reset in UpdateQuoteLine, so each quote stays up for quoteChangeTime
        // seconds from its appearance, fade-in included, and then fades out over 50 frames.
        if (quoteTimer >= quoteChangeTime)
        {
            quoteFadingOut = true;
        }

        screenshotTimer += MGTime.deltaTimeUnscaled;

        // The fader climbs from 0 to 1 over the first second after each change, cross-fading to
        // _SecondTex, then holds at 1. For example, a timer of 0.4 gives 0.4, and 1.5 gives 1.
        screenshotFader = Mathf.Min(1f, screenshotTimer);
        screenshotRenderer.material.SetFloat("_Fade", screenshotFader);

        // After just over 4 seconds the timer restarts and the second texture becomes the main
        // one.
        if (screenshotTimer > screenshotChangeTime)
        {
            screenshotTimer = 0;
            IncrementScreenshot();
        }

        scrollPanelA.x -= scrollSpeed;
        scrollPanelB.x -= scrollSpeed;

        // This is the left edge of the rightmost banner. By the time it passes the left border,
        // the other banner is behind it and moving off the left side.
        float lx = currentScrollPanel.x - currentScrollPanel.w2;
        if (lx < MGUIScreenBase.leftBorder)
        {
            if(currentScrollPanel == scrollPanelA)
            {
                currentScrollPanel = scrollPanelB;
                secondScrollPanel = scrollPanelA;
            }
            else
            {
                currentScrollPanel = scrollPanelA;
                secondScrollPanel = scrollPanelB;
            }

            // The banner that just left is placed directly after the other one. Both come from
            // CreateScrollPanel, so their widths match and the loop shows no gap.
            currentScrollPanel.x = secondScrollPanel.x + secondScrollPanel.w;
        }
    }

    /// <summary>
    /// Moves to the next quote, wrapping to 0 after the last. The text is set while alpha is 0, and
    /// the timer and fading-out flag are cleared so Update fades the new quote back in.
    /// </summary>
    void UpdateQuoteLine()
    {
        quoteIndex++;
        if(quoteIndex >= quotes.Length)
        {
            quoteIndex = 0;
        }

        // Both parts are uppercased, and the attribution is tinted with a rich-text colour tag on
        // its own line.
        quoteField.setString(string.Format("{0}\n<color=#848585FF>{1}</color>", quotes[quoteIndex].ToUpper(), attributes[quoteIndex].ToUpper()));

        quoteTimer = 0;
        quoteAlpha = 0;
        quoteFadingOut = false;
    }
}
