/*
 * Builds and animates the end-of-room lab report screen, then moves on to the next room when the
 * player taps the frame. createScreenArrangement lays out a white frame and its mask, both
 * collapsed to their left edge and animated open, plus a row of diagonal background stripes.
 * Update fades the stripes toward yellow each frame and, once the frame is about halfway open,
 * calls CreateResults exactly once, guarded by _spawnedContents. CreateResults fills in the
 * headings, the room number, name and time, and the red and blue death counts with their verdicts.
 * Most of this is parented to _testResults, so one offset animation on it slides those elements in
 * together.
 */
using UnityEngine;
using System.Collections.Generic;
using TMPro;

public class UI_Screen_LabReport : UI_Screen_DeathSquared_Base
{
	/// <summary>
	/// Stays true here, so the verdict column heading is shown; setting it to false blanks the
	/// heading and hides its underline in CreateHeadings.
	/// </summary>
	private bool _showVerdict = true;
	private MGUIObject _maskFrame;
	private MGUIObject _bigFrame;

	private MGTextField _testResultsTitle;
	private MGTextField _verdictTitle;
	private MGBaseObject _vTracking;
	private MGTextField _testVerdictTitle;
	/// <summary>
	/// Height of the white frame, derived from topBorder so the frame fills the screen height less
	/// the scaled top and bottom margins.
	/// </summary>
	private float _frameHeight;
	/// <summary>
	/// Guards the one-time CreateResults call in Update, and is reset on each
	/// createScreenArrangement so the contents are rebuilt for the new arrangement.
	/// </summary>
	private bool _spawnedContents;
	
	/// <summary>
	/// Parallel lists indexed by stripe: _stripeVals[i] is stripe i's fade progress, from 0 up to
	/// the 0.99 cap in Update.
	/// </summary>
	private List<MGUIObject> _bgStripes = new List<MGUIObject>();
	private List<Color> _stripeColors = new List<Color>();
	private List<float> _stripeVals = new List<float>();

	/// <summary>
	/// Starts as transparent black and is replaced in createScreenArrangement with UIYellow at zero
	/// alpha, because the stripes are first tinted with it.
	/// </summary>
	private Color _transparentYellow = new Color(0,0,0,0);
	private Color _transparentWhite = new Color(1,1,1,0);
	
    private MGTextField _testResults;
    private MGTextField redDeaths;
    private MGTextField blueDeaths;
    private MGTextField greenDeaths;
    private MGTextField yellowDeaths;
	private float[] deathCounterLerpValues;
	/// <summary>
	/// Held as a field so Update can reapply the text rect size on every frame once the text
	/// exists.
	/// </summary>
	private MGTextField roomName;
	
	public UI_Screen_LabReport()
	{
		
	}

	public override void init()
	{
		base.init();
		screenName = "//HIDE";
		useLivingHold = false;
	}
	
	/// <summary>
	/// Rebuilds the frame, mask, tap area and stripes from scratch; the result contents are not
	/// made here but later, from Update.
	/// </summary>
	protected override void createScreenArrangement()
	{
		mobileGameplayUI.Instance.TogglePlayerBars(false);
		
		base.createScreenArrangement();
		
		_spawnedContents = false;
		// Built here rather than in the field initializer because it reads DSColors.UIYellow.
		_transparentYellow = new Color(DSColors.UIYellow.r, DSColors.UIYellow.g, DSColors.UIYellow.b, 0);

		_maskFrame = createObj<MGUIObject>(DSAssets.UIPrefabs.MaskingPlane);
		_bigFrame = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
		// 85% of screen width; the frame's x is left at its default and later taken as the centre
		// from which the left edge is found.
		_bigFrame.sx = screenWidth * 0.85f;
		MGMeshUtil.setMeshColor(_bigFrame, Color.white * 0.95f);
		
		// Two times topBorder is the full screen height; subtracting 230 and 100 scaled units
		// leaves the top and bottom margins.
		_frameHeight = topBorder * 2.0f - GetScaled(230) - GetScaled(100);
		_bigFrame.sy = _frameHeight;
		// Places the frame's top edge 100 scaled units below topBorder: centre = top margin line
		// minus half the height.
		_bigFrame.y = topBorder - GetScaled(100) - _frameHeight / 2.0f;
		
		_maskFrame.y = _bigFrame.y;
		
		_maskFrame.sx = _bigFrame.sx;
		_maskFrame.sy = _bigFrame.sy;
		// The mask copies the frame's final rect and sits 20 units further along z.
		_maskFrame.z = _bigFrame.z + 20;
		
		// Invisible square over the frame's final rect, so a tap anywhere on the report ends the
		// screen even while the frame itself is still animating.
		var frameButtonArea = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
		frameButtonArea.setColor(Color.clear);
		frameButtonArea.name = "BUTTON AREA";
		frameButtonArea.sx = _bigFrame.sx;
		frameButtonArea.sy = _bigFrame.sy;
		frameButtonArea.y = _bigFrame.y;
		frameButtonArea.x = _bigFrame.x;
		
		// Fires on the release phase of the tap; ButtonClicked then goes through handleX.
		UI_MenuSystem.instance.getCurrentScreen().setObjectInteraction(frameButtonArea, ButtonClicked, MGUIInteraction.interactionPhase.up);

		var posX = _bigFrame.x - _bigFrame.w2;
		var posY = _bigFrame.y;
		// Each step is given the left-edge point with zero width, and the frame's current full
		// position and scale; both frames share the same delay, duration and curve so the mask
		// tracks the frame exactly.
		_bigFrame.addAnimationStep(new Vector3(posX, posY, 0), _bigFrame.transform.position, null, null, new Vector3(0f, _bigFrame.sy, 0f), _bigFrame.transform.localScale, null, null, DSAssets.DSAnimationValues.G_EaseDuration_B, DSAssets.DSAnimationValues.LR_ReportDelay, DSAssets.DSCurves.LR_BackgroundEaseOut);
		_maskFrame.addAnimationStep(new Vector3(posX, posY, 0), _maskFrame.transform.position, null, null, new Vector3(0f, _bigFrame.sy, 0f), _maskFrame.transform.localScale, null, null, DSAssets.DSAnimationValues.G_EaseDuration_B, DSAssets.DSAnimationValues.LR_ReportDelay, DSAssets.DSCurves.LR_BackgroundEaseOut);
		
		// Moves both objects to the collapsed state given as the first position and scale of their
		// steps, so they start as a zero-width sliver at the left edge instead of showing full
		// size for a frame.
		_bigFrame.x = posX;
		_bigFrame.sx = 0;
		_maskFrame.x = posX;
		_maskFrame.sx = 0;
		
		// Cleared first so a repeated arrangement does not keep stripes, colours or progress
		// values from the last one.
		_bgStripes.Clear();
		_stripeColors.Clear();
		_stripeVals.Clear();
		for(var i = 0; i < 24; i++)
		{
			var newSprite = createObj<MGUIObject>(DSAssets.UIPrefabs.Line45);
			_bgStripes.Add(newSprite);
			_stripeColors.Add(DSColors.UIYellow);
			_stripeVals.Add(0);
			MGMeshUtil.setMeshColor(newSprite, _transparentYellow);
			
			// Scales each stripe so its height spans the whole screen (topBorder * 2).
			newSprite.s = topBorder * 2.0f / newSprite.h;
			// Evenly spaced: stripe i sits (s + 228) * i to the right of the first, which starts
			// 740 units past leftBorder minus one stripe width.
			newSprite.x = leftBorder - newSprite.w + (s + 228) * i + 740;
			newSprite.z = 999;
			// Each stripe drifts left by LR_StripeDistance over LR_StripeDuration.
			newSprite.addAnimationStep(new Vector3(newSprite.x - DSAssets.DSAnimationValues.LR_StripeDistance, newSprite.y), null, null, null, null, null, null, null, DSAssets.DSAnimationValues.LR_StripeDuration, curve:DSAssets.DSCurves.easeOutLong);
		}
		
		base.createScreenArrangement();
	}


	/// <summary>
	/// Closing the report opens the gameplay screen and then asks the engine to load the next room.
	/// </summary>
	protected override void handleX(int userId = -1)
	{
		base.handleX(userId);
		UI_MenuSystem.instance.openUIScreen<UI_Screen_Gameplay>("");
		GE_Engine.instance.loadNextRoom();
	}

	/// <summary>
	/// Ignores the interaction data and uses handleX's default userId of -1.
	/// </summary>
	void ButtonClicked(MGUIInteraction mguii)
	{
		handleX();
	}
	
	/// <summary>
	/// Runs the stripe fade and the delayed, one-time creation of the report contents.
	/// </summary>
	public override void Update()
	{
		base.Update();
		
		if(roomName != null)
		{
			//flex centering settings - keeps the level name vertically centered regardless of size of font
			roomName.tmpObj.rectTransform.sizeDelta = new Vector3(50, 100);
		}		
		
		// The delay is the same for every stripe, so all stripes start fading together once the
		// screen timer passes 0.06.
		for(var i = 0; i < _bgStripes.Count; i++)
		{
			var thisStaggerDelay = 0.06f;
			if(thisStaggerDelay < _screenTimer)
			{
				if(_stripeVals[i] < 1)
				{
					// Eases 10% of the remaining distance to 1 each frame: 0 → 0.1 → 0.19 → 0.271
					// and so on.
					_stripeVals[i] += (1 - _stripeVals[i]) * 0.1f;
					if(_stripeVals[i] > 0.99f)
					{
						// Capped at 0.99: the next step from there gives 0.991, which is clamped
						// back, so the value settles at 0.99 and never reaches 1.
						_stripeVals[i] = 0.99f;
					}
				}
				// Blends from transparent white to UIYellow by the stripe's value, so both colour
				// and alpha ramp up together.
				MGMeshUtil.setMeshColor(_bgStripes[i], _transparentWhite + (DSColors.UIYellow - _transparentWhite) * _stripeVals[i]);
			}
		}
		
		// Fires when the frame's open animation is halfway done (its delay plus half its
		// duration); _spawnedContents keeps CreateResults from running twice.
		if(_screenTimer > DSAssets.DSAnimationValues.LR_ReportDelay +  DSAssets.DSAnimationValues.G_EaseDuration_B * 0.5f && !_spawnedContents)
		{
			deathCounterLerpValues = null;
			CreateResults();
			_spawnedContents = true;
		}
	}
	
	/// <summary>
	/// Order matters: CreateHeadings makes _testResults, which the other two builders use as a
	/// parent or for layout.
	/// </summary>
	private void CreateResults()
	{
		CreateHeadings();
		CreateLeftSideElements();
		CreateDeathCountsAndVerdicts();
	}

	/// <summary>
	/// Three headings share one row, 177 scaled units below topBorder: results on the left, deaths
	/// at 35% and verdicts at 25% of screen width in from the right border.
	/// </summary>
	private void CreateHeadings()
	{
		//Test Results
        _testResults = createText(
            UnitySheetsData.Copy.txt_ui_testResults.GetCopy(),
            FS_H4,
            MGTextField.hAlign.left, MGTextField.vAlign.center,
            DSColors.UIDarkerGrey,DTranslation.GetMediumFont(), syncOffset:0);
		
		// This x, 9% of scaled width in from the left border, is the left column edge that
		// levelNum and keyText line up with.
		_testResults.x = leftBorder + GetScaled(screenWidth * 0.09f);
		_testResults.y = topBorder - GetScaled(177);
		_testResults.z = -280;
		
		var testResultsUnderline = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
		testResultsUnderline.setColor(DSColors.UIDarkGrey);
		testResultsUnderline.sx = GetScaled(180);
		testResultsUnderline.sy = 5;
		// Underline is 180 scaled wide and 5 tall; adding half its width left-aligns it with the
		// heading's x.
		testResultsUnderline.x = _testResults.x + testResultsUnderline.w2;
		// Puts the underline just under the heading: heading bottom, minus half the underline,
		// minus a 10 scaled gap.
		testResultsUnderline.y = _testResults.y - _testResults.h2 - testResultsUnderline.h2 - GetScaled(10);
		testResultsUnderline.z = -280;
		testResultsUnderline.transform.SetParent(_testResults.transform);
		
		// Deaths
		var deathsTitle = createText(
            UnitySheetsData.Copy.txt_ui_deaths.GetCopy(),
            FS_H4,
            MGTextField.hAlign.left, MGTextField.vAlign.center,
            DSColors.UIDarkerGrey, DTranslation.GetMediumFont(), syncOffset: 0);
		deathsTitle.x = rightBorder - GetScaled(screenWidth * 0.35f);
		deathsTitle.y = topBorder - GetScaled(177);
		deathsTitle.z = -280;
		// Parented under _testResults so the slide-in animation set up at the end of
		// CreateLeftSideElements moves it along.
		deathsTitle.transform.SetParent(_testResults.transform);
		
		var deathsUnderline = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
		deathsUnderline.setColor(DSColors.UIDarkGrey);
		deathsUnderline.sx = GetScaled(180);
		deathsUnderline.sy = 5;
		deathsUnderline.x = deathsTitle.x + deathsUnderline.w2;
		deathsUnderline.y = deathsTitle.y - deathsTitle.h2 - deathsUnderline.h2 - GetScaled(10);
		deathsUnderline.z = -280;
		deathsUnderline.transform.SetParent(_testResults.transform);
		
		// Verdicts
		_testVerdictTitle = createText(
            UnitySheetsData.Copy.txt_ui_testVerdict.GetCopy(),
            FS_H4,
            MGTextField.hAlign.left, MGTextField.vAlign.center,
            DSColors.UIDarkerGrey, DTranslation.GetMediumFont(), syncOffset: 0);
		_testVerdictTitle.x = rightBorder - GetScaled(screenWidth * 0.25f);
		_testVerdictTitle.y = topBorder - GetScaled(177);
		_testVerdictTitle.z = -280;
		_testVerdictTitle.transform.SetParent(_testResults.transform);
		
		var verdictsUnderline = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
		verdictsUnderline.setColor(DSColors.UIDarkGrey);
		verdictsUnderline.sx = GetScaled(180);
		verdictsUnderline.sy = 5;
		verdictsUnderline.x = _testVerdictTitle.x + verdictsUnderline.w2;
		verdictsUnderline.y = _testVerdictTitle.y - _testVerdictTitle.h2 - verdictsUnderline.h2 - GetScaled(10);
		verdictsUnderline.z = -280;
		verdictsUnderline.transform.SetParent(_testResults.transform);

		// Only the text and underline are hidden; the verdict strings in
		// CreateDeathCountsAndVerdicts are still created.
		if(!_showVerdict)
		{
			_testVerdictTitle.setString("");
			verdictsUnderline.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Lays out the room number and name, the completion box, the room time and the tap prompt,
	/// then starts the heading slide and the box flicker.
	/// </summary>
	private void CreateLeftSideElements()
	{
		_vTracking = createObj("vTracking");
		// Its parent is set twice; the last call wins, so _vTracking ends up under _testResults.
		_vTracking.transform.parent = transform;
		_vTracking.transform.SetParent(_testResults.transform);
		
		_testResultsTitle = createText("", FS_B2, MGTextField.hAlign.center, MGTextField.vAlign.center, _transparent);
		_testResultsTitle.x = _maskFrame.x - _maskFrame.w2 + _testResultsTitle.w2 + 150;
		// As with _vTracking, the final parent of both empty titles is _testResults, not
		// _vTracking.
		_testResultsTitle.transform.parent = _vTracking.transform;
		_testResultsTitle.transform.SetParent(_testResults.transform);
		
		_verdictTitle = createText("", FS_B2, MGTextField.hAlign.center, MGTextField.vAlign.center, _transparent);
		_verdictTitle.x = _verdictTitle.w2 + _maskFrame.x + 100;
		_verdictTitle.transform.parent = _vTracking.transform;
		_verdictTitle.transform.SetParent(_testResults.transform);
		
		// Shows the one-based room number padded to two digits: roomNum 4 gives "05", roomNum 9
		// gives "10".
		var levelNumber = (GE_Engine.instance.roomNum + 1) > 9 ? (GE_Engine.instance.roomNum + 1).ToString() : "0" + (GE_Engine.instance.roomNum + 1).ToString();
		
		// Level Num
		var levelNum = createText(levelNumber, DSAssets.FS_G4, MGTextField.hAlign.left, inColor: DSColors.UIDarkerGrey, font: DSAssets.FontLink.BlenderHeavy, syncOffset: 0);
		levelNum.x = leftBorder + GetScaled(screenWidth * 0.09f);
		levelNum.y = topBorder - GetScaled(315);
		levelNum.transform.SetParent(_testResults.transform);
		
		// Level Name
		var levelName = GE_Engine.instance.currentRoom.level.displayName.ToUpper();
		roomName = createText(levelName, DSAssets.FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkerGrey, DSAssets.FontLink.BlenderMedium,0);
		
		//flex centering settings - keeps the level name vertically centered regardless of size of font
        roomName.tmpObj.rectTransform.sizeDelta = new Vector3(50, 100); 
        // Wraps long names inside the fixed 50×100 rect set just above and again each frame in
        // Update.
        roomName.tmpObj.enableWordWrapping = true;        
        roomName.x = levelNum.x + levelNum.w + GetScaled(20);
        roomName.y = levelNum.y;
        roomName.z = -280;
        roomName.transform.SetParent(_testResults.transform);
		
		// Outline box under the room number, with the test-complete text centred in it as its
		// child so it scales with the box.
		var mockSquare = createSprite("gRectOutline");
		mockSquare.x = leftBorder + GetScaled(screenWidth * 0.1f) + mockSquare.w2;
		mockSquare.y = levelNum.y - levelNum.h2 - GetScaled(75);
		mockSquare.z = -2;
		mockSquare.s = 1.2f;
		mockSquare.transform.SetParent(_testResults.transform);
		
		var coverCompleteText = createText(UnitySheetsData.Copy.txt_ui_testComplete.GetCopy(), FS_H4, MGTextField.hAlign.center, inColor: DSColors.UIDarkGrey, font: DTranslation.GetMediumFont(), syncOffset: 0);
		coverCompleteText.x = mockSquare.x;
		coverCompleteText.y = mockSquare.y;
		coverCompleteText.z = mockSquare.z - 50;
		coverCompleteText.transform.SetParent(mockSquare.transform);
		
		var timeIcon = createSprite("gTimeIcon");
		timeIcon.s = 1.5f;
		timeIcon.x = levelNum.x + timeIcon.w2;
		timeIcon.y = mockSquare.y - mockSquare.h2 - GetScaled(100);
		timeIcon.transform.SetParent(_testResults.transform);
		
		// Not parented to _testResults, so the tap prompt and its yellow box stay put while the
		// headings slide.
		var keyText = createText("[ " + UnitySheetsData.Copy.txt_mobile_tapContinue.GetCopy() + " ]", FS_H2, MGTextField.hAlign.left, inColor: DSColors.UIDarkGrey, font: DTranslation.GetHeavyFont(), syncOffset: 0);
		keyText.y = timeIcon.y - timeIcon.h2 - GetScaled(125);
		keyText.x = leftBorder + GetScaled(screenWidth * 0.09f);

		var yellowBox = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
		yellowBox.transform.SetParent(keyText.transform);
		yellowBox.setColor(DSColors.UIYellow);
		yellowBox.LPZ();
		yellowBox.sy = 150;
		// Width is 14.5 times containerWidth plus 100 scaled; centring at x + 7.25 times
		// containerWidth (half of 14.5) makes the box reach right from the text's x, with 50
		// scaled extra on each side.
		yellowBox.sx = keyText.containerWidth * 14.5f + GetScaled(100);
		yellowBox.x = keyText.x + keyText.containerWidth * 7.25f;
		yellowBox.lz = 23.5f;

		// Room time in seconds is turned into a time code and put two icon widths to the right of
		// the clock icon.
		var timeAmountText = createText(
			MGTools.buildFullTimeCodeFromSeconds(GE_Engine.instance.roomTime),
			FS_H3,
			MGTextField.hAlign.center, MGTextField.vAlign.center,
			DSColors.UIDarkGrey, DSAssets.FontLink.BlenderMedium);

		timeAmountText.x = timeIcon.x + timeIcon.w * 2;
		timeAmountText.y = timeIcon.y;
		timeAmountText.transform.SetParent(_testResults.transform);
		
		// Offsets _testResults, and so every child placed under it above, by LR_HeadingOffset with
		// a long ease-out.
		_testResults.addPositionOffsetAnimation(new Vector3(DSAssets.DSAnimationValues.LR_HeadingOffset, 0, 0), DSAssets.DSAnimationValues.LR_HeadingDuration, setCurve:DSAssets.DSCurves.easeOutLong);
		// Scales the completion box from zero using the flicker curve.
		mockSquare.addScaleAnimation(new Vector3(0,0,0), DSAssets.DSAnimationValues.G_EaseDuration_C, null, DSAssets.DSCurves.flicker);
	}

	/// <summary>
	/// Builds the red and blue rows under the deaths and verdict columns; the blue row's animations
	/// wait twice as long as the red row's, so it enters after the red one.
	/// </summary>
	private void CreateDeathCountsAndVerdicts()
	{
		// Text strings
		string redVerdictString = string.Empty;
		string blueVerdictString = string.Empty;
		// Index 0 is read as the red verdict and index 1 as the blue, so the array needs at least
		// two entries.
		string[] verdictStrings = DPlayerReview.GetDisplayStrings(GE_Engine.instance.GetPlayerRatings());
		redVerdictString = verdictStrings[0];
		blueVerdictString = verdictStrings[1];
		
		// Red Skull
		var redSkull = createSprite("gSkullLarge");
		redSkull.s = 0.4f;
		redSkull.setColor(Color.white);
		redSkull.x = rightBorder - GetScaled(screenWidth * 0.35f);
		// First row sits 290 scaled units below topBorder, with the skull's top edge on that line.
		redSkull.y = topBorder - GetScaled(200) - GetScaled(90)- redSkull.h2;
		redSkull.z -= 180;
		
		var redSkullBG = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
		redSkullBG.setColor(DSColors.Red);
		redSkullBG.s = GetScaled(75);
		redSkullBG.transform.position = redSkull.transform.position;
		redSkullBG.z = redSkull.z + 2;
		
		// Moves the coloured square so its left edge lines up with the deaths heading, then
		// recentres the skull on it.
		redSkullBG.x = rightBorder - GetScaled(screenWidth * 0.35f) + redSkullBG.w2;
		redSkull.x = redSkullBG.x;
		
		redSkullBG.transform.SetParent(redSkull.transform);

		redDeaths = createText(
			GE_Engine.instance.redDeathsInLevel.ToString(),
			FS_H05,
			MGTextField.hAlign.left,
			MGTextField.vAlign.center,
			inColor: DSColors.Red,
			font: DSAssets.FontLink.BlenderMedium);
        // Count text starts two thirds of the way from the square's centre to its right edge.
        redDeaths.x = redSkullBG.x + redSkullBG.w2/1.5f;
        redDeaths.y = redSkullBG.y;
        redDeaths.z = redSkullBG.z;
		redDeaths.transform.SetParent(redSkull.transform);
		
		// Step goes from LR_HeadingOffset right of the skull's laid-out spot back to that spot,
		// after LR_InitialDelay plus one LR_DeathDelay.
		redSkull.addAnimationStep(new Vector3( redSkull.x + DSAssets.DSAnimationValues.LR_HeadingOffset ,redSkull.y, redSkull.z), new Vector3(redSkull.x,redSkull.y, redSkull.z),DSAssets.DSAnimationValues.LR_HeadingDuration, DSAssets.DSAnimationValues.LR_InitialDelay + DSAssets.DSAnimationValues.LR_DeathDelay,DSCurve: DSAssets.DSCurves.easeOutLong);
		// Parks the skull and its children far off-screen; the step above already captured the
		// real position and brings it back in.
		redSkull.x = -100000f;
        
		var redVerdict = createText(redVerdictString, FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkGrey, DSAssets.FontLink.BlenderMedium);
		redVerdict.x = rightBorder - GetScaled(screenWidth * 0.25f);
		redVerdict.y = redDeaths.y;
		redVerdict.z = redDeaths.z - 10;
		redVerdict.addAnimationStep(new Vector3(leftBorder + GetGridLine(5) + DSAssets.DSAnimationValues.LR_HeadingOffset,redVerdict.y, redVerdict.z), new Vector3(redVerdict.x,redVerdict.y, redVerdict.z), DSAssets.DSAnimationValues.LR_HeadingDuration, DSAssets.DSAnimationValues.LR_InitialDelay + DSAssets.DSAnimationValues.LR_DeathDelay,DSCurve: DSAssets.DSCurves.easeOutLong);
		redVerdict.x = -100000f;

		#region Blue
		// Blue Skull
		var blueSkull = createSprite("gSkullLarge");
		blueSkull.s = 0.4f;
		blueSkull.setColor(Color.white);
		var blueOffset = -(blueSkull.h2 + GetScaled(75));
		// redSkull has already been moved off-screen, so the x this gives is replaced below; what
		// carries over is the offset of half the blue skull's height plus 75 scaled units under
		// the red row.
		pin(blueSkull, redSkull, 0, blueOffset);
		align(blueSkull, redSkull, OBJ_ALIGN.left);
		blueSkull.z -= 180;
		
		
		var blueSkullBG = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
		blueSkullBG.setColor(DSColors.Blue);
		blueSkullBG.s = GetScaled(75);
		blueSkullBG.transform.position = blueSkull.transform.position;
		blueSkullBG.z = redSkull.z + 2;
		
		// Same left-edge alignment with the deaths heading as the red square.
		blueSkullBG.x = rightBorder - GetScaled(screenWidth * 0.35f) + blueSkullBG.w2;
		blueSkull.x = blueSkullBG.x;
		
		blueSkullBG.transform.SetParent(blueSkull.transform);

		blueDeaths = createText(
			GE_Engine.instance.blueDeathsInLevel.ToString(),
			FS_H05,
			MGTextField.hAlign.left,
			MGTextField.vAlign.center,
			inColor: DSColors.Blue,
			font: DSAssets.FontLink.BlenderMedium);
        blueDeaths.x = blueSkullBG.x + blueSkullBG.w2/1.5f;
        blueDeaths.y = blueSkullBG.y;
        blueDeaths.z = blueSkullBG.z;
		blueDeaths.transform.SetParent(blueSkull.transform);

		var blueVerdict = createText(blueVerdictString, FS_H4, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIDarkGrey, DSAssets.FontLink.BlenderMedium);
		blueVerdict.x = rightBorder - GetScaled(screenWidth * 0.25f);
		blueVerdict.y = blueDeaths.y;
		blueVerdict.z = blueDeaths.z - 10;
		// Blue uses twice LR_DeathDelay, so it appears one delay step after red.
		blueVerdict.addAnimationStep(new Vector3(leftBorder + GetGridLine(5) + DSAssets.DSAnimationValues.LR_HeadingOffset,blueVerdict.y, blueVerdict.z), new Vector3(blueVerdict.x,blueVerdict.y, blueVerdict.z), DSAssets.DSAnimationValues.LR_HeadingDuration, DSAssets.DSAnimationValues.LR_InitialDelay + DSAssets.DSAnimationValues.LR_DeathDelay * 2.0f,DSCurve: DSAssets.DSCurves.easeOutLong);
		blueVerdict.x = -100000f;


		// Uses the blue skull's x from the background square before it is parked off-screen on the
		// next line.
		blueSkull.addAnimationStep(new Vector3( blueSkull.x + DSAssets.DSAnimationValues.LR_HeadingOffset ,blueSkull.y, blueSkull.z), new Vector3(blueSkull.x,blueSkull.y, blueSkull.z),DSAssets.DSAnimationValues.LR_HeadingDuration, DSAssets.DSAnimationValues.LR_InitialDelay + DSAssets.DSAnimationValues.LR_DeathDelay * 2.0f,DSCurve: DSAssets.DSCurves.easeOutLong);
		blueSkull.x = -100000f;
		
		#endregion
	}
}
