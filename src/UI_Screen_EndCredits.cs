/*
 * Builds and runs a scrolling credits screen for three cases chosen by the screen's custom input
 * value: opened from settings, after the good ending, or after the bad ending.
 * createScreenArrangement lays out a title, a stripe band and every credits entry. The scrolling
 * elements are children of one scroll container, placed with a downward y cursor whose final value
 * becomes the scroll distance stored in height. Update eases the stripes down and waits stillTime.
 * It then accelerates the container up toward height and, once that settles, counts
 * finishedWaitTime before leaving. Leaving, by timeout or by the circle button, restores menu
 * music and opens settings or mode select according to the mode.
 */
using System;
using System.Security.Policy;
using UnityEngine;

public class UI_Screen_EndCredits : UI_Screen_DeathSquared_Base
{
    /// <summary>
    /// Settings hides end-game-only entries and images and keeps the current music. The two endings
    /// unlock the credits achievement, play their own track and pick which field of an image row
    /// names the sprite.
    /// </summary>
    public enum CreditsMode
    {
        Settings,
        GoodEnding,
        BadEnding
    }

    CreditsMode creditsMode;

    /// <summary>
    /// Parent of every scrolling element; Update moves only this object's y, so anything not
    /// reparented to it stays fixed on screen.
    /// </summary>
    private MGUIObject scrollContainer;

    /// <summary>
    /// Holder of the yellow stripe band and its cover; it starts above the top border and Update
    /// lowers it once timeOnScreen passes stripeWaitTime.
    /// </summary>
    MGUIObject _stripeObj;

    [SerializeField]
    float stillTime = 2;
    [SerializeField]
    float stripeWaitTime = 1;
    [SerializeField]
    float finishedWaitTime = 60;

    [SerializeField]
    float scrollAccel = 30;
    [SerializeField]
    float targetScrollSpeed = 100;
    /// <summary>
    /// Grows only while the scroll is settled near its end, and is compared against
    /// finishedWaitTime.
    /// </summary>
    float timeFinished;

    float timeOnScreen;


    float scrollSpeed;

    /// <summary>
    /// Total scroll distance, the negated final layout cursor; raising the container by height
    /// lifts the point at the final cursor up to y zero.
    /// </summary>
    float height;

    /// <summary>
    /// False in settings mode; image rows then keep their vertical gap but draw nothing.
    /// </summary>
    bool showImages;

    bool backButtonCreated;

    public UI_Screen_EndCredits() { }

    public override void init()
    {
        base.init();
        // Used as the scrolling title text built in createScreenArrangement.
        screenName = "// END TEST SIMULATION";

        _useScreenOutro = false;
    }

    protected override void createScreenArrangement()
    {

        base.createScreenArrangement();

        backButtonCreated = false;

        // The base class's fixed title and bar are hidden; a title that scrolls with the credits
        // is built below instead.
        _screenTitleBar.gameObject.SetActive(false);
        _screenTitle.gameObject.SetActive(false);



        // Any value other than settings or good, including null, falls to BadEnding.
        switch (_customInputVal)
        {
            case "settings":
                creditsMode = CreditsMode.Settings;
                break;
            case "good":
                creditsMode = CreditsMode.GoodEnding;
                break;
            default:
                creditsMode = CreditsMode.BadEnding;
                break;
        }

        // Only the two endings unlock the achievement; viewing from settings does not.
        if (creditsMode != CreditsMode.Settings)
        {
            CALVAVEX_ScoresAndAchievements.UnlockAchievement(UnitySheetsData.Achievement.viewcredits);
        }


        showImages = creditsMode != CreditsMode.Settings;

        // Settings mode sets no music, so whatever was playing continues.
        if (creditsMode == CreditsMode.GoodEnding)
        {
            MGSoundManager.instance.setMusic("ds_musicCreditsGood", false);
        }
        else if (creditsMode == CreditsMode.BadEnding)
        {
            MGSoundManager.instance.setMusic("ds_musicCreditsBad", false);
        }


        // Reset here so that reopening the screen restarts the timing and the scroll from rest.
        timeOnScreen = 0f;
        scrollSpeed = 0f;
        stripeWaitTime = 0f;
        timeFinished = 0f;




        UI_MenuSystem.instance.hideVignette();
        UI_MenuSystem.ButtonPrompts.HideButtonPrompts();

        //background
        MGUIObject bg = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        // An oversized square at z 100 fills the screen with the dark background; it is not in the
        // scroll container, so it never moves.
        bg.s = 10000;
        bg.z = 100;
        bg.setColor(DSColors.UIDarkestGrey);

        scrollContainer = createObj<MGUIObject>("scrollContainer");

        //title
        MGTextField title = createText(screenName, DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UILightGrey, DSAssets.instance.fontLink.BlenderMedium);
        // The title and its underline are parented to the scroll container and scroll away with
        // the credits.
        title.x = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding;
        title.y = MGUIScreenBase.topBorder - MGUIScreenBase.GetScaled(250);
        title.z = 0;
        title.transform.SetParent(scrollContainer.transform);

        //line
        MGUIObject titleLine = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        titleLine.setColor(DSColors.UILightGrey);
        titleLine.sx = MGUIScreenBase.GetScaled(180);
        titleLine.sy = 7;
        titleLine.sz = 1;
        titleLine.x = title.x + titleLine.w2;
        titleLine.y = title.y - (title.h2) - titleLine.h2 - MGUIScreenBase.GetScaled(10);
        titleLine.z = 0;
        titleLine.transform.SetParent(scrollContainer.transform);

    
        title.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B, 0, 0), DSAssets.DSAnimationValues.G_EaseDuration_C, setCurve: DSAssets.DSCurves.easeOutLong);
        // lx and ly are the underline's right end, used as the target of its animation step, which
        // is also given a zero x scale.
        float lx = titleLine.x + titleLine.w2;
        float ly = titleLine.y;
        titleLine.addAnimationStep(new Vector3(lx, ly, 0), null, null, null, new Vector3(0, titleLine.sy, 0), null, null, null, DSAssets.DSAnimationValues.G_EaseDuration_C, null, DSAssets.DSCurves.easeOutLong);


        // stripes
        _stripeObj = createObj<MGUIObject>("_stripeObj");
        _stripeObj.LPZ();
        // Twenty yellow diagonal stripes are spaced evenly from the left border, with a wide dark
        // square one unit deeper in z on the same holder.
        int stripeCount = 20;
        for (int i = 0; i < stripeCount; i++)
        {
            MGUIObject stripe = _stripeObj.createObj<MGUIObject>(DSAssets.UIPrefabs.Line45Thick);
            MGMeshUtil.setMeshColor(stripe, DSColors.UIYellow);
            stripe.s = 17;
            stripe.x = MGUIScreenBase.leftBorder - MGUIScreenBase.leftPadding + (s + 220) * i;
            stripe.z = 0;
        }

        MGUIObject lineCover = _stripeObj.createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        lineCover.sx = 10000;
        lineCover.sy = 255;
        lineCover.lz = 1;
        lineCover.setColor(DSColors.UIDarkestGrey);

        // Starts above the top border; Update eases it down to 129 units below the top border.
        _stripeObj.ly = MGUIScreenBase.topBorder + MGUIScreenBase.GetScaled(200);
        _stripeObj.z = -600;

        //bg
        MGUIObject endCreditsBG = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        // A 50000-tall dark panel in the scroll container has its top edge at the bottom border,
        // so it rises behind the credit text as it scrolls.
        endCreditsBG.transform.SetParent(scrollContainer.transform);
            
        endCreditsBG.setColor(DSColors.UIDarkestGrey);
        endCreditsBG.s = 1000;
        endCreditsBG.sx = 2300;
        endCreditsBG.sy = 50000;
        endCreditsBG.lx = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding + endCreditsBG.w2 - MGUIScreenBase.GetScaled(100);
        endCreditsBG.ly = MGUIScreenBase.bottomBorder - endCreditsBG.h2;

        //credits
        float creditsY = MGUIScreenBase.bottomBorder - 200;
        MGTextField createdBy = createText("CREATED BY CALVAVEX, AN OMNICORP SUBSIDIARY", DSAssets.FS_H2, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UILightGrey, DSAssets.FontLink.BlenderMedium);
        createdBy.transform.SetParent(scrollContainer.transform);
        createdBy.lx = MGUIScreenBase.leftBorder + MGUIScreenBase.GetScaled(MGUIScreenBase.screenWidth * 0.1f);
        createdBy.ly = creditsY;
        createdBy.z = -100;


        MGUIObject createdByLine = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        createdByLine.transform.SetParent(scrollContainer.transform);
        createdByLine.setColor(DSColors.UILightGrey);
        createdByLine.sx = MGUIScreenBase.GetScaled(180);
        createdByLine.sy = 7;
        createdByLine.sz = 1;
        createdByLine.lx = createdBy.lx + createdByLine.w2;
        createdByLine.ly = createdBy.ly - (createdBy.h2) - createdByLine.h2 - MGUIScreenBase.GetScaled(10);
        createdByLine.z = -100;

        creditsY -= 200;

        // On 4:3 screens both the main text and the company column use one heading size smaller.
        bool is4by3 = is4By3AspectRatio;
        float fontSize = is4by3 ? DSAssets.FS_H5 : DSAssets.FS_H4;
        float companyFontSize = is4by3 ? DSAssets.FS_H6 :DSAssets.FS_H5;

        // Entries are laid out in sheet order. Skipped rows do not move creditsY, while image rows
        // that draw nothing still do.
        for (int i = 0; i < UnitySheetsData.Credits.Length; i++)
        {
            // Rows tagged for any of these three platforms are left out entirely.
            if (UnitySheetsData.Credits[i].platformExclusive == "XBO")
                continue;
            if (UnitySheetsData.Credits[i].platformExclusive == "PS4")
                continue;
            if (UnitySheetsData.Credits[i].platformExclusive == "SWITCH")
                continue;

            // From settings, rows marked end-game-only are left out.
            if (creditsMode == CreditsMode.Settings && UnitySheetsData.Credits[i].endGameCreditsOnly)
                continue;


            if (UnitySheetsData.Credits[i].creditType == DCredits.eCreditType.Image)
            {
                if (!showImages)
                {
                    creditsY -= 125;
                    continue;
                }

                // The good ending takes the sprite key from name and the bad ending from quote, so
                // one image row can show a different picture per ending.
                string imageSpriteKey = creditsMode == CreditsMode.GoodEnding ? UnitySheetsData.Credits[i].name : UnitySheetsData.Credits[i].quote;
                if (string.IsNullOrEmpty(imageSpriteKey))
                {
                    creditsY -= 125;
                    continue;
                }

                MGUIObject image = createSprite(imageSpriteKey);
                image.transform.SetParent(scrollContainer.transform);
                image.lx = 0;
                // The image hangs from the cursor by its top edge. The cursor then drops by the
                // image height plus 125, so a 400-tall image moves it down 525.
                image.ly = creditsY - image.h2;

                creditsY -= (image.h + 125);
            }
            else if (UnitySheetsData.Credits[i].creditType == DCredits.eCreditType.Credit)
            {
                // Role, name and company share one row at 10%, 35% and 52% of screen width from
                // the left border; the company text comes from quote, uppercased.
                MGTextField role = createText(UnitySheetsData.Credits[i].role, fontSize, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumGrey, DSAssets.FontLink.BlenderMedium);
                role.transform.SetParent(scrollContainer.transform);
                role.lx = MGUIScreenBase.leftBorder + MGUIScreenBase.GetScaled(MGUIScreenBase.screenWidth * 0.1f);
                role.ly = creditsY;
                role.z = -100;

                MGTextField person = createText(UnitySheetsData.Credits[i].name, fontSize, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UILightGrey, DSAssets.FontLink.BlenderMedium);
                person.transform.SetParent(scrollContainer.transform);
                person.lx = MGUIScreenBase.leftBorder + MGUIScreenBase.GetScaled(MGUIScreenBase.screenWidth * 0.35f);
                person.ly = creditsY;
                person.z = -100;

                MGTextField company = createText(UnitySheetsData.Credits[i].quote.ToUpper(), companyFontSize, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumGrey, DSAssets.FontLink.BlenderMedium);
                company.transform.SetParent(scrollContainer.transform);
                company.lx = MGUIScreenBase.leftBorder + MGUIScreenBase.GetScaled(MGUIScreenBase.screenWidth * 0.52f);
                company.ly = creditsY;
                company.z = -100;


                creditsY -= 125;
            }
            else if (UnitySheetsData.Credits[i].creditType == DCredits.eCreditType.Licence)
            {
                // A licence whose name is red is raised 50 and gets a red heading. It then moves
                // the cursor 125 in net instead of 175, so the rows after it sit 50 higher.
                if (UnitySheetsData.Credits[i].name == "red")
                {
                    creditsY += 50;
                }

                // The heading goes at the cursor and the body 50 below it, followed by a 125 gap,
                // so a normal licence takes 175 in total.
                MGTextField license = createText(UnitySheetsData.Credits[i].role, DSAssets.FS_H6, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumGrey, DSAssets.FontLink.BlenderMedium);
                license.transform.SetParent(scrollContainer.transform);
                license.lx = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding;
                license.ly = creditsY;
                creditsY -= 50;
                license.z = -100;

                if (UnitySheetsData.Credits[i].name == "red")
                {
                    license.setColor(DSColors.UIRed);
                }

                MGTextField licenseBody = createText(UnitySheetsData.Credits[i].quote, DSAssets.FS_H6, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumGrey, DSAssets.FontLink.BlenderMedium);
                licenseBody.transform.SetParent(scrollContainer.transform);
                licenseBody.lx = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding;
                licenseBody.ly = creditsY;

                licenseBody.z = -100;

                creditsY -= 125;
            }
            else
            {
                // Rows of any other type still take a 125 gap.
                creditsY -= 125;
            }
        }

        creditsY -= 100;

        //line
        MGUIObject endLine = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        endLine.transform.SetParent(scrollContainer.transform);
        endLine.setColor(DSColors.UILightGrey);
        endLine.sx = MGUIScreenBase.GetScaled(180);
        endLine.sy = 7;
        endLine.sz = 1;
        // Aligned with the underline of the opening heading.
        endLine.lx = createdBy.lx + createdByLine.w2;
        endLine.ly = creditsY;
        endLine.z = -100;



        MGTextField copyrightText = createText("© 2066 CALVAVEX", DSAssets.FS_H5, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumGrey, DSAssets.FontLink.BlenderMedium);
        copyrightText.transform.SetParent(scrollContainer.transform);
        copyrightText.lx = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding;
        copyrightText.ly = endLine.ly - endLine.h2 - (copyrightText.h2) - MGUIScreenBase.GetScaled(30);
        copyrightText.z = -100;

        Debug.Log(creditsY);
        // For example, a cursor ending at -6000 gives height 6000.
        height = -creditsY;

        // The back button is not in the scroll container, so it stays at the bottom left
        // throughout.
        MGUIObject backButton = CreateBackButton();
        backButton.setColor(DSColors.UILightGrey);
        backButton.x = MGUIScreenBase.leftBorder + MGUIScreenBase.GetScaled(100) + backButton.w2;
        backButton.y = MGUIScreenBase.bottomBorder + MGUIScreenBase.GetScaled(100);

    }

    // Update is called once per frame
    public override void Update()
    {
        base.Update();

        timeOnScreen += MGTime.deltaTime;
        if (timeOnScreen > stripeWaitTime)
        {
            // Using deltaTime as the Lerp factor closes a fraction of the remaining gap each
            // frame, so the stripes slow as they arrive.
            _stripeObj.ly = Mathf.Lerp(_stripeObj.ly, MGUIScreenBase.topBorder - 129, MGTime.deltaTime);
        }


        if (timeOnScreen > stillTime)
        {

            // Speed grows only while below target and short of height; otherwise it falls at twice
            // scrollAccel. Once at target, the next frame trims it, so the speed hovers just under
            // targetScrollSpeed until the container reaches height.
            if (scrollSpeed < targetScrollSpeed && scrollContainer.y < height)
            {
                scrollSpeed += MGTime.deltaTime * scrollAccel;
            }
            else
            {
                scrollSpeed -= MGTime.deltaTime * scrollAccel * 2;
            }

            // The clamp keeps the speed from going negative while slowing at the end.
            scrollSpeed = Mathf.Clamp(scrollSpeed, 0, targetScrollSpeed);

            // MoveTowards never overshoots height, so the container stops exactly at the end.
            scrollContainer.y = Mathf.MoveTowards(scrollContainer.y, height, MGTime.deltaTime * scrollSpeed);

            // Settled means slower than 1 unit per second and within 100 of the end. From 100 the
            // speed falls at 60 per second, which takes about 1.7 seconds.
            if (scrollSpeed < 1 && scrollContainer.y > height - 100)
            {
                timeFinished += MGTime.deltaTime;

                if (timeFinished >= finishedWaitTime)
                {
                    // Same exit as ReturnToMenu.
                    MGSoundManager.instance.setMusic("ds_musicMenu", true);
                    if (creditsMode == CreditsMode.Settings)
                    {
                        UI_MenuSystem.instance.openUIScreen<UI_Screen_Settings>();
                    }
                    else
                    {
                        UI_MenuSystem.instance.openUIScreen<UI_Screen_ModeSelect>();
                    }
                }
            }
        }

    }

    protected override void handleCircle()
    {
        // The circle button skips the rest of the credits and leaves at once.
        ReturnToMenu();
    }

    /// <summary>
    /// Restores menu music, then returns to settings when the screen was opened from there and to
    /// mode select otherwise.
    /// </summary>
    private void ReturnToMenu()
    {
        MGSoundManager.instance.setMusic("ds_musicMenu", true);
        if (creditsMode == CreditsMode.Settings)
        {
            UI_MenuSystem.instance.openUIScreen<UI_Screen_Settings>();
        }
        else
        {
            
            UI_MenuSystem.instance.openUIScreen<UI_Screen_ModeSelect>();
        }
    }
}
