/*
 * Builds the landing (title) screen and leaves it on any X press. createScreenArrangement starts
 * the menu music, hides the title bar and the button prompts, and lays out several pieces: the
 * title logo with its attached stickers, a sliding row of stripes, a version label, the start
 * prompt and an instantiated bot stack. CanHandleX accepts every player, so any player's X press,
 * or a logo click, reaches handleX. handleX removes the bot stack and opens the mode select
 * screen. RebuildButtonPrompt owns the three prompt pieces and rebuilds them from the localised
 * start text.
 */
using Rewired;
using UnityEngine;

public class UI_Screen_Landing : UI_Screen_DeathSquared_Base
{
    private MGTextField demoInfo;

    private Transform botStack;

    private MGUIObject dsLogo;

    /// <summary>
    /// textA, textB and button are created and destroyed only by RebuildButtonPrompt; textB exists
    /// only when the start text has words after its X marker.
    /// </summary>
    private MGTextField textA;

    private MGTextField textB;

    private MGUIObject button;

    private string lastControllerName = string.Empty;

    private bool _menuEnabled = true;

    public UI_Screen_Landing()
    {
    }

    public override void init()
    {
        base.init();
        // These are assigned after base.init, so they take effect even if the base sets its own
        // values.
        screenName = string.Empty;
        playForwardSound = false;
    }

    protected override void createScreenArrangement()
    {
        base.createScreenArrangement();
        MGSoundManager.instance.setMusic("ds_musicMenu", true);
        _screenTitleBar.gameObject.SetActive(false);
        UI_MenuSystem.ButtonPrompts.HideButtonPrompts();
        UI_MenuSystem.instance.InitialiseRoster();
        UI_MenuSystem.instance.showVignette();
        string titleGraphicName = DTranslation.GetTitleGraphicName();
        dsLogo = createSprite(titleGraphicName);
        dsLogo.s = 0.8f;
        dsLogo.x = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding + dsLogo.w2;
        dsLogo.y = MGUIScreenBase.topBorder - dsLogo.h2 - MGUIScreenBase.GetScaled(75f);
        // Only the "gMainLogo" graphic is tinted black and given the extra sub-logo. Parenting it
        // to the logo makes it move with the logo's slide-in animation on the later line.
        if (titleGraphicName == "gMainLogo")
        {
            dsLogo.setColor(Color.black);
            MGUIObject subLogo = createSprite("gMainLogoJP");
            subLogo.s = 0.4f;
            subLogo.x = dsLogo.x + dsLogo.w2 - subLogo.w2 - MGUIScreenBase.GetScaled(125f);
            subLogo.y = dsLogo.y - dsLogo.h2 - subLogo.h2 / 2f;
            subLogo.transform.SetParent(dsLogo.transform);
        }
        // The sticker is placed from the logo's w2 and h2 and parented to the logo, so it rides
        // the same offset animation.
        MGUIObject demoSticker = createSprite("gDemoSticker");
        demoSticker.x = dsLogo.x + dsLogo.w2;
        demoSticker.y = dsLogo.y - dsLogo.h2;
        demoSticker.transform.SetParent(dsLogo.transform);
        dsLogo.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B, 0f, 0f), DSAssets.DSAnimationValues.G_EaseDuration_C, 0f, DSAssets.DSCurves.easeOutLong);
        // Every stripe is a child of stripeRow, so the single offset animation below slides all of
        // them together.
        MGUIObject stripeRow = createObj<MGUIObject>("_stripeObj");
        stripeRow.LPZ();
        // Twenty stripes are spaced (s + 220) apart along x, starting from leftBorder minus
        // leftPadding, all at z 290.
        for (int i = 0; i < 20; i++)
        {
            MGUIObject stripe = stripeRow.createObj<MGUIObject>(DSAssets.UIPrefabs.Line45Thick, null);
            MGMeshUtil.setMeshColor(stripe, DSColors.UIYellow);
            stripe.s = 17f;
            stripe.x = MGUIScreenBase.leftBorder - MGUIScreenBase.leftPadding + (s + 220f) * (float)i;
            stripe.z = 290f;
        }
        // The row is positioned after its stripes are built, so the stripes keep their x spacing
        // and only the parent moves vertically.
        stripeRow.ly = MGUIScreenBase.bottomBorder + 75f;
        stripeRow.addPositionOffsetAnimation(new Vector3(0f - DSAssets.DSAnimationValues.LS_GreyStripeDistance, 0f, 0f), DSAssets.DSAnimationValues.LS_StripeDuration, 0f, DSAssets.DSCurves.easeOutLong);
        MGTextField versionText = createText("v" + AppMain.instance.displayInternalVersion, DSAssets.FS_B2, MGTextField.hAlign.left, MGTextField.vAlign.bottom, DSColors.UIMediumGrey, DSAssets.FontLink.BlenderMedium);
        versionText.x = MGUIScreenBase.leftBorder + MGUIScreenBase.GetScaled(10f);
        versionText.y = MGUIScreenBase.topBorder - MGUIScreenBase.GetScaled(10f);
        // This must run after dsLogo is positioned, because the prompt's y is derived from
        // dsLogo.ly and dsLogo.h2.
        RebuildButtonPrompt();
        // The bot stack is a separate prefab instance parented to this screen; handleX is the only
        // place here that removes it.
        botStack = Object.Instantiate(DSAssets.UIPrefabs.UIBotStack);
        botStack.SetParent(base.transform);
        UI_Botstack botStackUI = botStack.GetComponent<UI_Botstack>();
        botStackUI.SetHats();
        UI_MenuSystem.instance.ToggleUIPlayersVisible(false);
    }

    /// <summary>
    /// Returning true for any Player lets whichever controller presses X advance past this screen.
    /// </summary>
    protected override bool CanHandleX(Player p)
    {
        return true;
    }

    /// <summary>
    /// A logo click goes through the same path as an X press, using user 0.
    /// </summary>
    public void LogoClicked(MGUIInteraction uii)
    {
        handleX(0);
    }

    protected override void handleX(int userId = -1)
    {
        // The bot stack is unparented first and then destroyed 0.2 seconds later, so its removal
        // no longer follows this screen's hierarchy.
        botStack.SetParent(null);
        UnityEngine.Object.Destroy(botStack.gameObject, 0.2f);
        UI_MenuSystem.instance.openUIScreen<UI_Screen_ModeSelect>();
    }

    public void OnSignInComplete(int userId)
    {
    }

    public override void Update()
    {
        base.Update();
    }

    /// <summary>
    /// Destroys any earlier prompt pieces and rebuilds them. If the copy starts with "X", the
    /// layout is button then text. Otherwise the copy is split on 'X' into text, button and
    /// optional text: "Press X to start" gives "Press ", the button, then " to start", while "Press
    /// X" gives no textB.
    /// </summary>
    private void RebuildButtonPrompt()
    {
        if (!(textA == null))
        {
            textA.destruct();
        }
        if (!(button == null))
        {
            button.destruct();
        }
        if (!(textB == null))
        {
            textB.destruct();
        }
        string text = UnitySheetsData.Copy.txt_ui_start.GetCopy();
        if (text.StartsWith("X"))
        {
            // The leading X is stripped so only the words follow the button.
            text = text.Remove(0, 1);
            button = createSprite(UIO_ButtonPrompts.GetPlatformFaceButton(0));
            // The prompt row sits 450 scaled units below the logo's lower edge.
            button.ly = dsLogo.ly - dsLogo.h2 - MGUIScreenBase.GetScaled(450f);
            button.lx = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding + button.w2;
            button.s = 0.75f;
            textA = createText(text, DSAssets.FS_H3, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkerGrey, DTranslation.GetHeavyFont());
            textA.ly = button.ly;
            textA.lx = button.lx + button.w2 + 20f;
        }
        else
        {
            // RemoveEmptyEntries drops empty pieces, so text ending in X yields a single part and
            // no textB.
            string[] promptParts = text.Split(new char[] { 'X' }, System.StringSplitOptions.RemoveEmptyEntries);
            // An empty copy string would leave promptParts empty and promptParts[0] would throw.
            textA = createText(promptParts[0], DSAssets.FS_H3, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkerGrey, DTranslation.GetHeavyFont());
            textA.ly = dsLogo.ly - dsLogo.h2 - MGUIScreenBase.GetScaled(450f);
            textA.lx = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding;
            button = createSprite(UIO_ButtonPrompts.GetPlatformFaceButton(0));
            button.ly = textA.ly;
            // The button follows textA's full width plus a 10-unit gap; textB follows the button
            // with a 20-unit gap.
            button.lx = textA.lx + textA.w + button.w2 + 10f;
            button.s = 0.75f;
            if (promptParts.Length > 1)
            {
                textB = createText(promptParts[1], DSAssets.FS_H3, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkerGrey, DTranslation.GetHeavyFont());
                textB.ly = textA.ly;
                textB.lx = button.lx + button.w2 + 20f;
            }
        }
    }
}
