/*
 * Builds the main menu screen and sends its button presses to other screens or to quitting.
 * Arranging the screen always draws a version label, then compares today with a fixed cutoff. On
 * or after the cutoff only an expiry notice is drawn. Before it, a logo and a three-entry selector
 * stack are built and _alphaValid is set. The start, settings, credits and quit handlers each
 * check _alphaValid, so they act only when the menu was built before the cutoff; the circle button
 * goes back to the landing screen.
 */
using UnityEngine;
using Rewired;
using System;
using ExtensionMethods;

public class UI_Screen_MainMenu : UI_Screen_DeathSquared_Base {
	
	/// <summary>
	/// Assigned in init, so instance is null until a main menu has been initialised and then refers
	/// to the most recently initialised one.
	/// </summary>
	private static UI_Screen_MainMenu _instance;
	/// <summary>
	/// False by default and set only in the pre-cutoff branch of createScreenArrangement; it gates
	/// the button handlers below.
	/// </summary>
	private bool _alphaValid;
	private MGTextField quoteTextField;

	#region ENGINE

	public UI_Screen_MainMenu() {}
	
	public override void init() {
		base.init();
		_instance = this;
		screenName = "//HIDE";
	}
	
	public static UI_Screen_MainMenu instance { get { return _instance; } }

	#endregion
	#region STANDARD FUNCTIONS

	protected override void createScreenArrangement() {
		base.createScreenArrangement();
		UnityEngine.Cursor.visible = true;
		UI_MenuSystem.instance.showVignette();

		createSelectionBar();
		createNumControllersDisplay();
		MGSoundManager.instance.setMusic("ds_musicMenu",true);
		string versionName = string.Empty;
		MGTextField versionField = createText(versionName + AppMain.instance.displayInternalVersion,DSAssets.FS_B2,MGTextField.hAlign.center,MGTextField.vAlign.center, DSColors.UIDarkerGrey);
		// Half width and half height are subtracted so the label's right and top edges, not its
		// centre, sit 10 units in from the corner.
		versionField.x = rightBorder - versionField.w2 - 10;
		versionField.y = topBorder - versionField.h2 - 10;

		// DateTime.Today has no time of day, so the span is a whole number of days; on the cutoff
		// day it is zero and the expiry branch is taken.
		var val = new DateTime(2017, 2, 1) - DateTime.Today;
		if (val.TotalSeconds <= 0) {
			var missionEnd = createText ("BETA EXPIRED", DSAssets.FS_B2, MGTextField.hAlign.center, MGTextField.vAlign.center, DSColors.UIDarkerGrey);
			missionEnd.y = -300;
			var txDisplay = createText ("CONTACT CALVAVEX FOR UPDATES", DSAssets.FS_B2, MGTextField.hAlign.center, MGTextField.vAlign.center, DSColors.UIDarkerGrey + Color.white * .33f);
			// Drops the second line below the first by the first line's full height (two
			// half-heights) plus 30.
			txDisplay.y = missionEnd.y - missionEnd.h2 - missionEnd.h2 - 30;
		} else {

			_alphaValid = true;

			MGUIObject gMainLogo = createSprite ("gMainLogo");
			gMainLogo.s = 0.8f;
			gMainLogo.x = leftBorder + leftPadding + gMainLogo.w2;
			gMainLogo.y = _screenTitleBar.y - GetScaled (50) - gMainLogo.h2;
			gMainLogo.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B,0,0), DSAssets.DSAnimationValues.G_EaseDuration_C, 0, DSAssets.DSCurves.easeOutLong);

			float _nineSliceLineHeight = GetScaled(45f);
			float _nineSliceGap = GetScaled(35f);

			float _nineSliceSelectionLineHeight = GetScaled(100f);
			float _nineSliceSelectionGap = GetScaled(65f);

			float _nineSliceSelectionFontSize = DSAssets.FS_H0;
			float _nineSliceFontSize = DSAssets.FS_H3;

			UIO_SelectorStack _mainMenuStack = createObj<UIO_SelectorStack>("MODE SELECT STACK");
			_mainMenuStack.lineHeight = _nineSliceLineHeight;
			_mainMenuStack.gap = _nineSliceGap;
			_mainMenuStack.yAnchor = topBorder - GetScaled (520f);
			_mainMenuStack.fontOverride = DSAssets.FontLink.BlenderHeavy;
			// START is added while fontOverride is BlenderHeavy and with the larger selection font
			// size; the switch to BlenderMedium comes after it and before the other two entries.
			_mainMenuStack.addToSelectionList("START", "story", new string[]{""}, UIO_SelectorStackItem.StackItemType.Button, handleStart,   _nineSliceSelectionFontSize, _nineSliceSelectionLineHeight, _nineSliceLineHeight);
			_mainMenuStack.fontOverride = DSAssets.FontLink.BlenderMedium;
			_mainMenuStack.addToSelectionList("SETTINGS", "settings", new string[]{""}, UIO_SelectorStackItem.StackItemType.Button, handleOptions,         _nineSliceFontSize, _nineSliceSelectionGap, _nineSliceGap);

			_mainMenuStack.addToSelectionList("QUIT", "quit", new string[]{""}, UIO_SelectorStackItem.StackItemType.Button, handleQuit,     _nineSliceFontSize,_nineSliceSelectionGap,_nineSliceGap);

			_mainMenuStack.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.G_HorizontalOffset_B,0,0), DSAssets.DSAnimationValues.G_EaseDuration_C, 0, DSAssets.DSCurves.easeOutLong);

		}
		UI_MenuSystem.instance.ToggleUIPlayersVisible(true);
	}

	private void handleStart(MGUIInteraction uii) {
		// Does nothing when the screen was arranged after the cutoff, even if an interaction
		// reaches this handler.
		if (_alphaValid) {
			UI_MenuSystem.instance.openUIScreen<UI_Screen_ModeSelect> (string.Empty);
		}
	}

	private void handleOptions(MGUIInteraction uii) {
		Debug.Log("handle options");
		if (_alphaValid) {
			UI_Screen_Settings.previousScreen = this;
			UI_MenuSystem.instance.openUIScreen<UI_Screen_Settings> (string.Empty);	
		}
	}

	private void handleAchievements(MGUIInteraction uii) {
		CALVAVEX_ScoresAndAchievements.ShowAchievements ();
	}

	private void handleCredits(MGUIInteraction uii) {
		Debug.Log("handle credits");
		if (_alphaValid) {
			UI_MenuSystem.instance.openUIScreen<UI_Screen_EndCredits> (string.Empty);	
		}
	}

	private void handleQuit(MGUIInteraction uii) {
		if (_alphaValid) {
			Application.Quit();	
		}
	}

	protected override void handleCircle() {
		base.handleCircle();
		// Runs the base handling first, then opens the landing screen.
		UI_MenuSystem.instance.openUIScreen<UI_Screen_Landing>(string.Empty);
	}

	/// <summary>
	/// Counts how long the left shoulder has been held, in MGTime.deltaTime units; it drops back to
	/// 0 on any frame where the button is up.
	/// </summary>
	private float _lsTimer = 0;
	public override void Update() {
		base.Update();

		if (_leftShoulderDown) {
				_lsTimer += MGTime.deltaTime;
		} else {
			_lsTimer = 0;
		}
	}

	#endregion
}
