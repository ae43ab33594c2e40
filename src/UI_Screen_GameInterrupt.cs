/*
 * Shows a blocking error screen when a controller disconnects or all users sign out, and resumes
 * play once the cause is cleared. The static controllerDisconnected flag is set before this screen
 * opens. It picks which pair of messages and which button label appear, and which check handleX
 * applies. createScreenArrangement snapshots the previous primary user so handleX can try to give
 * control back to that user after a sign-out.
 */
using UnityEngine;

public class UI_Screen_GameInterrupt : UI_Screen_DeathSquared_Base
{
    /// <summary>
    /// Static so it can be set before the screen exists; it is read both when building the layout
    /// and when X is pressed.
    /// </summary>
    public static bool controllerDisconnected = false;

    /// <summary>
    /// Captured when the layout is built, before any later change to the primary user.
    /// </summary>
    int oldPrimaryUser;

    public UI_Screen_GameInterrupt()
    {

    }

    public override void init()
    {
        base.init();
    }

    protected override void createScreenArrangement()
    {
        useLivingHold = false;

        oldPrimaryUser = UserDataManager.previousActivePrimaryUser;

        UIO_PlayerRoster.Instance.ToggleRosterVisible(false);

        UI_MenuSystem.ButtonPrompts.HideButtonPrompts();

        _useScreenOutro = false;

        base.createScreenArrangement();

        // The base title and bar are destroyed and rebuilt with the ERROR label and darker
        // colours.
        _screenTitle.destruct();
        _screenTitleBar.destruct();

          screenName = "ERROR";
        // title
        _screenTitle = createText(screenName, DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkerGrey, DSAssets.instance.fontLink.BlenderMedium);
        _screenTitle.x = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding;
        _screenTitle.y = MGUIScreenBase.topBorder - MGUIScreenBase.GetScaled(200);
        _screenTitle.z = -280;

        // title bar
        _screenTitleBar = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        _screenTitleBar.setColor(DSColors.UIMediumGrey);
        _screenTitleBar.sx = MGUIScreenBase.GetScaled(180);
        _screenTitleBar.sy = 7;
        _screenTitleBar.sz = 1;
        _screenTitleBar.x = _screenTitle.x + _screenTitleBar.w2;
        _screenTitleBar.y = _screenTitle.y - (_screenTitle.h2) - _screenTitleBar.h2 - MGUIScreenBase.GetScaled(10);
        _screenTitleBar.z = -280;
        //background
        MGUIObject bg = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        bg.s = 10000;
        bg.z = 100;
        bg.setColor(Color.white);

        // Each of the 24 stripes gets a scale equal to the full screen height, twice topBorder,
        // divided by the stripe's height.
        for (int i = 0; i < 24; i++)
        {
            MGUIObject stripe = createObj<MGUIObject>(DSAssets.UIPrefabs.Line45);
            MGMeshUtil.setMeshColor(stripe, DSColors.UIYellow);
            stripe.s = (MGUIScreenBase.topBorder * 2) / stripe.h;
            stripe.x = MGUIScreenBase.leftBorder - stripe.w + (s + 228) * i + 740;
            stripe.z = 50;
        }

        MGUIObject whitePanel = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
        // The panel spans the width between the grid lines. Its height is the screen height less
        // 230 and 100 scaled units, and its top sits 100 scaled units below the top border.
        whitePanel.sx = (MGUIScreenBase.rightBorder * 2) - MGUIScreenBase.gridLineLeft * 2;
        MGMeshUtil.setMeshColor(whitePanel, Color.white);
        float height = (MGUIScreenBase.topBorder * 2) - MGUIScreenBase.GetScaled(230) - MGUIScreenBase.GetScaled(100);
        whitePanel.sy = height;
        whitePanel.y = MGUIScreenBase.topBorder - MGUIScreenBase.GetScaled(100) - height / 2;

        MGTextField textA = createText("textA", DSAssets.FS_H3, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIRed, DSAssets.FontLink.BlenderMedium);
        if (controllerDisconnected)
        {
            textA.setString("CONTROLLER HAS BEEN DISCONNECTED");
        }
        else
        {
            textA.setString("ALL USERS SIGNED OUT");
        }
        textA.x = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding;
        // The two messages sit one text height above and below the panel's centre.
        textA.y = whitePanel.y + textA.h;

        MGTextField textB = createText("textB", DSAssets.FS_H3, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkerGrey, DSAssets.FontLink.BlenderMedium);
        if (controllerDisconnected)
        {
            textB.setString("RECONNECT YOUR INPUT DEVICE TO CONTINUE");
        }
        else
        {
            textB.setString("SIGN IN A USER TO CONTINUE");
        }
        textB.x = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding;
        textB.y = whitePanel.y - textB.h;

        // Shows the platform's face button 0 at three-quarter scale, 100 scaled units above the
        // panel's bottom edge.
        MGUIObject xButton = createSprite(UIO_ButtonPrompts.GetPlatformFaceButton(0));
        xButton.x = MGUIScreenBase.leftBorder + MGUIScreenBase.leftPadding + xButton.w2;
        xButton.y = whitePanel.borderBottom + MGUIScreenBase.GetScaled(100);
        xButton.s = .75f;

        MGTextField xText = createText("RESUME", DSAssets.FS_H5, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkerGrey, DSAssets.FontLink.BlenderMedium);
        xText.y = xButton.y;
        xText.lx = xButton.x + xButton.w2 + MGUIScreenBase.GetScaled(20);
        if (controllerDisconnected)
        {
            xText.setString("RESUME");
        }
        else
        {
            xText.setString("SIGN IN");
        }
    }

    protected override void handleX(int userId = -1)
    {
        base.handleX(userId);

        // Stays false while the cause remains, so the press then does nothing beyond the base
        // handling.
        bool continueGame = false;

        // A disconnect resumes only when at least one joystick is connected again; a sign-out
        // only once a user is signed in again.
        if (controllerDisconnected)
        {
            int joystickCount = Rewired.ReInput.controllers.GetControllerCount(Rewired.ControllerType.Joystick);
            if (joystickCount > 0)
                continueGame = true;
        }
        else if (UserDataManager.GetActiveUserIds().Count > 0)
        {
            continueGame = true;
        }

        if (continueGame)
        {
            // Characters and game time are resumed before the next screen is chosen.
            GE_Engine.instance.ResumeCharacters();
            MGTime.Unpause();

            if (controllerDisconnected)
            {
                // With no current room, the app goes back to the menu state on the landing screen
                // instead of opening gameplay.
                if (GE_Engine.instance.currentRoom == null)
                {
                    AppMain.instance.setState(MAINSTATE.menu, typeof(UI_Screen_Landing));
                }
                else
                {
                    UI_MenuSystem.instance.openUIScreen<UI_Screen_Gameplay>();
                }
                return;
            }
            else
            {
                // If the user regained focus 
                if (UserDataManager.GetActiveUserIds().Contains(oldPrimaryUser))
                {
                    UserDataManager.SetPrimaryUserId(oldPrimaryUser);
                }

                // Routes to the mode select screen if control could not be returned to the original primary user
                if (UserDataManager.primaryUserId == UserDataManager.previousActivePrimaryUser)
                {
                    UI_MenuSystem.instance.openUIScreen<UI_Screen_Gameplay>();
                }
                else
                {
                    AppMain.instance.setState(MAINSTATE.menu, typeof(UI_Screen_ModeSelect));
                }
                return;
            }

        }
    }
}
