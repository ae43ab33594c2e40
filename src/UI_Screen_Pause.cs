/*
 * Builds the in-level pause screen: a white backdrop, a resume/exit button stack, the level number
 * and name, and a bot-stack prefab showing the red and blue players, with invisible hit boxes over
 * each player that cycle that player's decal or hat. createScreenArrangement builds everything and
 * stores the two players in fields that DecalBoxClicked and HatBoxClicked later read, choosing a
 * player by the integer 0 or 1 attached to each box. Resume and exit both unpause time. Resume
 * reopens the gameplay screen and resumes voice, while exit saves user data and switches to the
 * menu state. Update sways the hand sprite every frame and routes Escape to handleStartBtn.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Rewired;
/// Death Squared Specific Code

public class UI_Screen_Pause : UI_Screen_DeathSquared_Base{
	
	private MGTextField decalText;
	
	private MGUIObject lStickSprite;
	private MGUIObject rStickSprite;
	private MGUIObject lArrowSprite;
	private MGUIObject rArrowSprite;
	
	private MGUIObject AKeySprite;
	private MGUIObject DKeySprite;
	
	string lastControllerName = string.Empty;
    /// <summary>
    /// Taken from the bot-stack prefab in createScreenArrangement, or replaced by
    /// setupDecalSelectorPlayer; the click handlers dereference these, so they must be set before
    /// any hit box is clicked.
    /// </summary>
    private GE_PlayerBase redPlayer;
    private GE_PlayerBase bluePlayer;

    /// <summary>
    /// Created in createScreenArrangement and moved in Update without a null check, so the screen
    /// must be arranged before its first Update.
    /// </summary>
    MGUIObject hand;
    
    public UI_Screen_Pause() {
		
	}

	//---------------------------------------------------------------
	public override void init() {
		base.init();
        // Assigned after base.init() so this value wins over whatever the base sets.
        _useScreenOutro = false;
	}



	//---------------------------------------------------------------
	protected override void createScreenArrangement() {
		// Player bars are hidden while paused; handleResume turns them back on.
		mobileGameplayUI.Instance.TogglePlayerBars(false);
		Cursor.visible = true;
		useLivingHold = false;
		
		// Set before the base call so the name is in place when the base arrangement runs;
		// _screenTitle, laid out there, is used below to place the level number.
		screenName = UnitySheetsData.Copy.txt_ui_testSuspended.GetCopy();
		
		base.createScreenArrangement();

		
		MGUIObject bg = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
		// A huge scale makes the plain square act as a full-screen backdrop.
		bg.s = 10000f;
		bg.z = 100f;
		bg.setColor(Color.white);



		SetLineHeight(GetScaled(150f));

		createSelectionBar();
		

		//==============================================================================
		//Selector Stack
		//-----------------------------------------------------------------------------
		UIO_SelectorStack stk = createObj<UIO_SelectorStack>("pause stack");
		stk.yAnchor = MGUIScreenBase.lineHeight* .675f;
		// The stack's depth is tied to the backdrop's, sitting 10 units below it, so moving the
		// backdrop's z keeps their relative order.
		stk.z = bg.z - 10f;

		stk.lineHeight = GetScaled(140f);
		stk.gap = GetScaled(25f);
		stk.fontOverride = DTranslation.GetHeavyFont();

		// The size override applies only when the translated heavy font is BlenderHeavy; other
		// fonts keep the stack's default size.
		if (stk.fontOverride == DSAssets.FontLink.BlenderHeavy) stk.fontSizeOverride = DSAssets.FS_H0;

        // Arguments are the shown label, an internal name, a one-entry option list holding an
        // empty string, the item type and the click handler.
        stk.addToSelectionList(UnitySheetsData.Copy.txt_ui_resume.GetCopy(), "resumeLevel", new string[] { string.Empty }, UIO_SelectorStackItem.StackItemType.Button, handleResume);
        stk.addToSelectionList(UnitySheetsData.Copy.txt_ui_exit.GetCopy(), "exitLevel", new string[] { string.Empty }, UIO_SelectorStackItem.StackItemType.Button, handleExit);

		stk.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B, 0f, 0f), DSAssets.DSAnimationValues.G_EaseDuration_C, 0f, DSAssets.DSCurves.easeOutLong);
		// Lookup uses the localized label passed to addToSelectionList, not the "resumeLevel"
		// name, so both calls must use the same copy text.
		stk.getItemByName(UnitySheetsData.Copy.txt_ui_resume.GetCopy(), false).AddBackground();
        stk.getItemByName(UnitySheetsData.Copy.txt_ui_exit.GetCopy(), false).AddBackground();

        // roomNum counts from zero, so the first room shows as 1.
        int lvlNum = GE_Engine.instance.roomNum + 1;

		
		// Pads single digits to two characters: roomNum 0 gives "01", roomNum 9 gives "10", and 99
		// or more keeps every digit.
		string lvlNumString = (lvlNum>9)?(lvlNum.ToString()):("0"+lvlNum.ToString());
       


        MGTextField lvlNumberText = createText(lvlNumString, DSAssets.FS_G4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkerGrey, DSAssets.FontLink.BlenderHeavy);
		

		lvlNumberText.x = leftBorder + leftPadding;
		// Places the number under the title; subtracting GetScaled(-10f) moves it up by ten scaled
		// units, and h2 is then subtracted from that.
		lvlNumberText.y = _screenTitle.y-_screenTitle.h - GetScaled(-10f) - lvlNumberText.h2;

        lvlNumberText.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B, 0f, 0f), DSAssets.DSAnimationValues.G_EaseDuration_C, 0f, DSAssets.DSCurves.easeOutLong);



        string levelName = GE_Engine.instance.currentRoom.level.displayName.ToUpper();


        MGTextField lvlName_txt = createText(levelName, DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkerGrey, DSAssets.FontLink.BlenderMedium, 50);

        // The name starts 20 scaled units to the right of the number, so a wider number pushes the
        // name right; both share one y.
        lvlName_txt.x = lvlNumberText.x+ lvlNumberText.w + GetScaled(20f);

        lvlName_txt.y = lvlNumberText.y;
        lvlName_txt.z = -280f;
        
        lvlName_txt.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B, 0f, 0f), DSAssets.DSAnimationValues.G_EaseDuration_C, 0f, DSAssets.DSCurves.easeOutLong);


        //create botstack prefab, set players
        Transform botstackObj = GameObject.Instantiate(DSAssets.UIPrefabs.UIBotStack);

        botstackObj.SetParent(transform);
        // Set after SetParent, but position is world space, so the placement does not depend on
        // the parent's transform.
        botstackObj.position = new Vector3(1000f, -400f, 1304f);
        botstackObj.localEulerAngles = new Vector3(-15.0f, 0, 0);

        //Light level for decal selection
        if (QualitySettings.GetQualityLevel() == 0)
        {
            // Only at quality level 0 are the bot stack's child lights switched off; every other
            // level keeps them.
            Light[] lights = botstackObj.GetComponentsInChildren<Light>();

            foreach (var light in lights)
            {
                light.enabled = false;
            }
        }


        // Both players come from the first UI_Botstack found under the prefab.
        redPlayer = botstackObj.GetComponentInChildren<UI_Botstack> ().redPlayer;
        bluePlayer = botstackObj.GetComponentInChildren<UI_Botstack> ().bluePlayer;

        redPlayer.interactionColor = INTERACTION_COLOR.red;
        // The color is assigned before secondaryInit for each player.
        redPlayer.secondaryInit();

        bluePlayer.interactionColor = INTERACTION_COLOR.blue;
        bluePlayer.secondaryInit();
        


        // BUTTONS TO SWITCH MASTERY AND HATS
        // red player mastery
        {


            // A clear square serves as an invisible hit area; the final argument of
            // setObjectInteraction, 0 here and 1 for blue, becomes intVal in the handler.
            MGUIObject redDecalButton = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
            redDecalButton.name = "redDecalButton";

            redDecalButton.setColor(Color.clear);

            redDecalButton.x = 200f;
            // Decal boxes sit 200 above the bottom border and hat boxes 500 above; red boxes use x
            // 200 and blue boxes x 830.
            redDecalButton.y = MGUIScreenBase.bottomBorder + 200;

            redDecalButton.sx = 450;
            redDecalButton.sy = 300;


            setObjectInteraction (redDecalButton, DecalBoxClicked, MGUIInteraction.interactionPhase.down, 1f, string.Empty, 0);

            // A unit collider scaled by sx and sy gives a 450 by 300 hit area, matching the box's
            // drawn size.
            redDecalButton.GetComponent<BoxCollider> ().size = Vector3.one;
        }

        // red player hat
        {


            MGUIObject redHatButton = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
            redHatButton.name = "redHatButton";

            redHatButton.setColor(Color.clear);

            redHatButton.x = 200f;
            redHatButton.y = MGUIScreenBase.bottomBorder + 500;

            redHatButton.sx = 450;
            redHatButton.sy = 150;


            setObjectInteraction (redHatButton, HatBoxClicked, MGUIInteraction.interactionPhase.down, 1f, string.Empty, 0);

            redHatButton.GetComponent<BoxCollider> ().size = Vector3.one;
        }

        // Blue player mastery
        {

            MGUIObject blueDecalButton = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
            blueDecalButton.name = "blueDecalButton";

            blueDecalButton.setColor(Color.clear);

            blueDecalButton.x = 830f;
            blueDecalButton.y = MGUIScreenBase.bottomBorder + 200;

            blueDecalButton.sx = 450;
            blueDecalButton.sy = 300;
                

            setObjectInteraction (blueDecalButton, DecalBoxClicked, MGUIInteraction.interactionPhase.down, 1f, string.Empty, 1);

            blueDecalButton.GetComponent<BoxCollider> ().size = Vector3.one;
        }

        // Blue player hat
        {


            MGUIObject blueHatButton = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
            blueHatButton.name = "blueHatButton";

            blueHatButton.setColor(Color.clear);

            blueHatButton.x = 830f;
            blueHatButton.y = MGUIScreenBase.bottomBorder + 500;

            blueHatButton.sx = 450;
            blueHatButton.sy = 150;
            

            setObjectInteraction (blueHatButton, HatBoxClicked, MGUIInteraction.interactionPhase.down, 1f, string.Empty, 1);

            blueHatButton.GetComponent<BoxCollider> ().size = Vector3.one;
        }

        // Starting pose only; Update overwrites the x each frame and keeps y and z.
        hand = createSprite ("gHandCursor");
        hand.transform.localPosition = new Vector3 (-600, -500, -10);
        hand.transform.localEulerAngles = new Vector3 (0, 0, -90);

        UI_MenuSystem.instance._vignette.z = -600;




		//==============================================================================
		//Controller Sprites
		//-------------------------------------------------------------------------------		
		if (ReInput.controllers.joystickCount>0) {

            // Only with at least one joystick connected does the resume item become
            // _currentControllerObj; with none, the field is left as it was.
            _currentControllerObj = stk.getItemByName (UnitySheetsData.Copy.txt_ui_resume.GetCopy (), false);

		}


        // Voice is paused here; resume calls UnPauseVoice and exit calls StopVoice.
        MGSoundManager.instance.PauseVoice();
	}
    //------------------------------------------------------------------------------------------------------------------
    public void DecalBoxClicked (MGUIInteraction mguii) {
        Debug.Log (" DECAL CLICKED");

        // intVal 0 is red and 1 is blue; any other value does nothing. Each click moves the decal
        // forward by one step.
        switch ( mguii.intVal) {
            case 0:
                    redPlayer.cycleDecal (1);
                    break;
            case 1:
                    bluePlayer.cycleDecal (1);
                    break;

        }

    }
        

    public void HatBoxClicked(MGUIInteraction mguii) {
        // Same 0 = red, 1 = blue mapping as DecalBoxClicked; other values are ignored.
        switch ( mguii.intVal) {
            case 0:
                redPlayer.CycleHats ();
                break;
            case 1:
                bluePlayer.CycleHats ();
                break;
        }

    }

    // INTERNAL SELECTOR HANDLING
    //------------------------------------------------------------------------------------------------------------------
    void setupDecalSelectorPlayer(int pnum) {
        
        // pnum uses 1 for red and 2 for blue, unlike the 0/1 intVal on the boxes; any other pnum
        // creates nothing and leaves both fields unchanged.
        GE_PlayerBase player = null;

        switch (pnum) {
            case 1:

                player = createObj<GE_RedPlayer> (DSAssets.instance.playerPrefabs.playerRed);

                player.interactionColor = INTERACTION_COLOR.red;
                player.isInUI = true;
                player.setDecalMode ();


                player.s = 450f;

                player.x = 0;
                player.y = bottomBorder + 250;

                // The current joystick count is passed through to the new player's controller
                // setup.
                player.setupController (ReInput.controllers.joystickCount);

                // Moves the player and all its children to the MGUI layer so it renders with the
                // UI.
                MGTools.recursiveLayerChange (player.transform, "MGUI");



                // These boxes use x 0 and 630 and lower heights (150 and 400) than the ones built
                // in createScreenArrangement, matching this player's placement.
                MGUIObject redDecalButton = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
                redDecalButton.name = "redDecalButton";

                redDecalButton.setColor(Color.clear);

                redDecalButton.x = 0f;
                redDecalButton.y = MGUIScreenBase.bottomBorder + 150;

                redDecalButton.sx = 450;
                redDecalButton.sy = 300;


                setObjectInteraction (redDecalButton, DecalBoxClicked, MGUIInteraction.interactionPhase.down, 1f, string.Empty, 0);

                redDecalButton.GetComponent<BoxCollider> ().size = Vector3.one;



                MGUIObject redHatButton = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
                redHatButton.name = "redHatButton";

                redHatButton.setColor(Color.clear);

                redHatButton.x = 0f;
                redHatButton.y = MGUIScreenBase.bottomBorder + 400;

                redHatButton.sx = 450;
                redHatButton.sy = 150;


                setObjectInteraction (redHatButton, HatBoxClicked, MGUIInteraction.interactionPhase.down, 1f, string.Empty, 0);

                redHatButton.GetComponent<BoxCollider> ().size = Vector3.one;

                // Overwrites the bot-stack red player, so later decal and hat clicks with intVal 0
                // act on this new instance.
                redPlayer = player;

                break;

            case 2:

                player = createObj<GE_BluePlayer> (DSAssets.instance.playerPrefabs.playerBlue);

                player.interactionColor = INTERACTION_COLOR.blue;
                player.isInUI = true;
                player.setDecalMode ();

                player.s = 450f;
                player.x = 630;
                player.y = bottomBorder +230;


                player.setupController (ReInput.controllers.joystickCount);

                MGTools.recursiveLayerChange (player.transform, "MGUI");




                MGUIObject blueDecalButton = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
                blueDecalButton.name = "blueDecalButton";

                blueDecalButton.setColor(Color.clear);

                blueDecalButton.x = 630f;
                blueDecalButton.y = MGUIScreenBase.bottomBorder + 150;

                blueDecalButton.sx = 450;
                blueDecalButton.sy = 300;
                

                setObjectInteraction (blueDecalButton, DecalBoxClicked, MGUIInteraction.interactionPhase.down, 1f, string.Empty, 1);

                blueDecalButton.GetComponent<BoxCollider> ().size = Vector3.one;



                MGUIObject blueHatButton = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
                blueHatButton.name = "blueHatButton";

                blueHatButton.setColor(Color.clear);

                blueHatButton.x = 630f;
                blueHatButton.y = MGUIScreenBase.bottomBorder + 400;

                blueHatButton.sx = 450;
                blueHatButton.sy = 150;
                

                setObjectInteraction (blueHatButton, HatBoxClicked, MGUIInteraction.interactionPhase.down, 1f, string.Empty, 1);

                blueHatButton.GetComponent<BoxCollider> ().size = Vector3.one;

                // Overwrites the bot-stack blue player, so later decal and hat clicks with intVal
                // 1 act on this new instance.
                bluePlayer = player;

                break;

        }

    }
    //------------------------------------------------------------------------------------------------------------------
    void handleExit(MGUIInteraction obj){

        // Time is unpaused before leaving, so the next state does not start paused.
        MGTime.Unpause();

        string currentLevelList = GE_Engine.CurrentLevelList;
        Type nextScreenType = typeof(UI_Screen_LevelSelect);

        // Goes to mode select instead of level select only when all three hold: the list is
        // "twoP", this is the first room, and the primary user's stored time for this room is zero
        // or less.
        if (currentLevelList == "twoP" && GE_Engine.instance.roomNum == 0 && GE_Settings.getLevelTime(GE_Engine.instance.currentRoom.name, UserDataManager.primaryUserId) <= 0)
        {
            nextScreenType = typeof(UI_Screen_ModeSelect);
        }

        MGSoundManager.instance.StopVoice();
        // Saves data for the playing users of the current game type before the state change.
        UserDataManager.SaveUserData(GE_Settings.GetPlayingUsers(GE_Engine.CurrentGameType).ToArray());
        // The current level list is passed along with the target screen type.
        AppMain.instance.setState(MAINSTATE.menu, nextScreenType, currentLevelList);
    }
    //------------------------------------------------------------------------------------------------------------------
    void handleResume(MGUIInteraction obj = null){
		
		// Undoes the player-bar hiding done in createScreenArrangement.
		mobileGameplayUI.Instance.TogglePlayerBars(true);

        GE_Engine.instance.ResumeCharacters();

		MGTime.Unpause();
		
		//Show subtitles
		if(UIO_Subtitles.Instance != null)
			UIO_Subtitles.Instance.UnhideSubtitles();

		// Opening the gameplay screen replaces this pause screen as the active UI.
		UI_MenuSystem.instance.openUIScreen<UI_Screen_Gameplay>(string.Empty);
        MGSoundManager.instance.UnPauseVoice();
    }

	//---------------------------------------------------------------
	protected override void handleCircle() {
		base.handleCircle();
		// The circle (back) button behaves like choosing Resume, after the base handling runs.
		handleResume();
	}


	//---------------------------------------------------------------
	public override void Update() {
		//UI screen system calls this function for active screens every unscaled frame
        //Update your screen and add behavior checks here.
        //-----------------------------------
        base.Update();

        // Escape is checked with the legacy Input API, separately from the Rewired controllers.
        if (Input.GetKeyDown (KeyCode.Escape)) handleStartBtn ();

        // x = -500 + sin(5t) * 100, so the hand sways between -600 and -400, a full cycle about
        // every 1.26 seconds. At t = 0 it is at -500. Time.unscaledTime keeps advancing whatever
        // Time.timeScale is.
        hand.transform.localPosition = new Vector3 (-500 + Mathf.Sin (Time.unscaledTime * 5) * 100, hand.transform.localPosition.y, hand.transform.localPosition.z);

	}
}
