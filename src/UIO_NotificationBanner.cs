/*
 * Shows a banner that slides down from the top of the screen for a story event or a found secret.
 * SetUp builds a dark background flanked by danger strips, adds text for the chosen type, and
 * parks the banner at the top border plus half its height. Update then moves it toward y 600 at
 * 300 units per second. A secret banner starts back after resting there for 3 seconds, while a
 * story banner waits for SetReturning. Once it is back at its start height it clears the static
 * Instance if that still points to it, and destroys itself.
 */
using UnityEngine;

public class UIO_NotificationBanner : MGUIObject
{
    /// <summary>
    /// Written by both init and SetUp, so it refers to the most recently initialised or set-up
    /// banner.
    /// </summary>
    static UIO_NotificationBanner instance = null;

    public enum NotificationBannerType
    {
        STORYEVENT,
        SECRET
    }

    NotificationBannerType bannerType;

    bool isSetup;
    MGUIObject bannerBG;
    bool returning;
    float stillTime;

    public static UIO_NotificationBanner Instance { get { return instance; } }

    public override void init()
    {
        base.init();
        instance = this;
    }

    public void SetUp(NotificationBannerType bannerType, string eventName = "")
    {
        // A second call is ignored, so the type and text from the first call are kept.
        if (isSetup) return;

        isSetup = true;

        instance = this;
        this.bannerType = bannerType;

        bannerBG = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        bannerBG.setColor(new Color(0, 0, 0, 0.8f));
        bannerBG.sx = 1500f;
        bannerBG.sy = 100f;

        bannerBG.lz = -100;
        bannerBG.lx = 0;

        // Both strips are parented to the background and sit 65 scaled units beyond its left and
        // right edges (w2 is the half width).
        MGUIObject leftStrip = createSprite<MGUIObject>(DSAssets.UIPrefabs.gDangerStrip);
        leftStrip.transform.SetParent(bannerBG.transform);
        leftStrip.sy = 0.0145f;
        leftStrip.sx = 0.001f;
        leftStrip.y = bannerBG.y;
        leftStrip.x = bannerBG.x - bannerBG.w2 - MGUIScreenBase.GetScaled(65);

        MGUIObject rightStrip = createSprite<MGUIObject>(DSAssets.UIPrefabs.gDangerStrip);
        rightStrip.transform.SetParent(bannerBG.transform);
        rightStrip.sy = 0.0145f;
        rightStrip.sx = 0.001f;
        rightStrip.y = bannerBG.y;
        rightStrip.x = bannerBG.x + bannerBG.w2 + MGUIScreenBase.GetScaled(65);

        if (bannerType == NotificationBannerType.SECRET)
        {
            // Secret layout: a right-aligned header inside the right edge, the localized "secret
            // found" text inside the left edge, and a smaller progress line beside it.
            MGTextField title = createText ("// SYSTEM ALERT",
                DSAssets.FS_H5, MGTextField.hAlign.right, MGTextField.vAlign.center, DSColors.UIMediumDarkGrey, DSAssets.FontLink.BlenderMedium);
            title.transform.SetParent (bannerBG.transform);
            title.LPZ ();
            title.x = bannerBG.x + bannerBG.w2 - 20;
            title.y = bannerBG.y;
            title.lz = 0;

            MGTextField secretText = createText (UnitySheetsData.Copy.txt_ui_secretFound.GetCopy(), 
                DSAssets.FS_H3, MGTextField.hAlign.left, MGTextField.vAlign.center, Color.white, DTranslation.GetHeavyFont ());
            secretText.transform.SetParent(bannerBG.transform);
            secretText.LPZ();
            secretText.x = bannerBG.x - bannerBG.w2 + 20;

            int secretsFound = 0;
	        // With no primary user, the count stays 0.
	        if (UserDataManager.PrimaryUser != null)
	        {
	            secretsFound = UserDataManager.PrimaryUser.GetInt("secretsFound");
	        }

            // The total shown is the literal 10, so 3 found secrets reads "3 / 10 " followed by
            // the localized discovered text.
            MGTextField progressText = createText(string.Format("{0} / {1} {2}", secretsFound, (10).ToString(), UnitySheetsData.Copy.txt_ui_DISCOVERED.GetCopy()), 
                DSAssets.FS_H6, MGTextField.hAlign.left, MGTextField.vAlign.top, Color.white, DTranslation.GetMediumFont ());
            progressText.LPZ();
            progressText.transform.SetParent(bannerBG.transform);
            // Placed to the right of the secret text, using twice its renderer width, and dropped
            // so the smaller line sits low against it.
            progressText.x = secretText.x + (secretText.rendererWidth * 2) + MGUIScreenBase.GetScaled(5f / 1000f);
            progressText.ly = secretText.ly - secretText.h2 + (progressText.h2 / 2);
            progressText.lz = 0;
        }
        else
        {
            MGTextField titleText = createText (eventName.ToUpper(), 
                DSAssets.FS_H3, MGTextField.hAlign.left, MGTextField.vAlign.center, Color.white, DSAssets.FontLink.BlenderHeavy);
            titleText.transform.SetParent(bannerBG.transform);
            titleText.LPZ ();
            titleText.x = bannerBG.x - bannerBG.w2 + 20;
        }

        // Start position just above the visible area; Update moves from here and later returns to
        // the same formula.
        bannerBG.y = MGUIScreenBase.topBorder + bannerBG.h2;
    }

    public override void Update()
    {
        base.Update();

        if (!returning)
        {
            // MoveTowards never overshoots, so the banner stops exactly at 600; at a deltaTime of
            // 0.02 it moves 6 units per frame.
            bannerBG.y = Mathf.MoveTowards(bannerBG.y, 600, MGTime.deltaTime * 300);

            // Only secret banners count rest time, with 0.1 of tolerance; story banners stay put
            // until SetReturning.
            if(bannerType == NotificationBannerType.SECRET && Mathf.Abs(bannerBG.y -600) < 0.1f)
            {
                stillTime += MGTime.deltaTime;

                if(stillTime > 3)
                {
                    returning = true;
                }
            }
        }

        if (returning)
        {
            // The target is recomputed each frame from the top border and the banner's half
            // height.
            float returnTargetHeight = MGUIScreenBase.topBorder + bannerBG.h2;
            bannerBG.y = Mathf.MoveTowards(bannerBG.y, returnTargetHeight, MGTime.deltaTime * 300);

            if(Mathf.Abs(bannerBG.y - returnTargetHeight) < 0.1f)
            {
                // The static reference is cleared before destruction so Instance never returns a
                // destroyed banner; a newer banner keeps it.
                if (instance == this) instance = null;
                destruct();
            }
        }
    }

    /// <summary>
    /// The only way a story banner leaves; it can also cut a secret banner's 3-second rest short.
    /// </summary>
    public void SetReturning()
    {
        returning = true;
    }
}
