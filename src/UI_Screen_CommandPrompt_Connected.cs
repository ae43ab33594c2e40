using System.Collections;
using UnityEngine;
using UnitySheetsDataTypes;

/// <summary>
/// The in-game cutscene: a command prompt built from a row of the cutscene table (customInputVal is
/// its id). Part 1 shows its title; part 2 its title with its two columns typed in line by line, and
/// where the row asks for it a side bar of scanning data. Play begins when part 2 ends or on a skip.
/// </summary>
public class UI_Screen_CommandPrompt_Connected : UI_Screen_DeathSquared_Base {

	private Cutscene cutscene;
	private MGTextField _heading, column1, column2;
	private MGUIObject _headerBar, _whiteBar;
	// Time in the current part: the bars animate again for each part.
	private float partTime;
	private bool inPart2, finished;

	public override void init () {
		base.init ();
		// Update runs this screen's own timed parts.
		_useScreenOutro = false;
	}

	protected override void createScreenArrangement () {
		mobileGameplayUI.Instance.TogglePlayerBars(false);

		screenName = UnitySheetsData.IntroCopy.heading_omnicorp_os_title.copy1;

		base.createScreenArrangement ();
		partTime = 0;
		inPart2 = false;
		finished = false;
		// customInputVal is used as the key into the cutscene table. It must name an existing entry.
		cutscene = UnitySheetsData.Cutscene[customInputVal];
		UI_MenuSystem.ButtonPrompts.HideButtonPrompts();

		var background = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare, null);
		background.setColor(DSColors.UIBackgroundGrey);
		background.s = 1000000f;
		background.z = 1000f;

		createTitle(DSColors.UIRed, DSColors.UIMediumGrey, false);
		FillTextField(_screenTitle, _screenTitle.currentString);

		_heading = createText(cutscene.part1Title, DSAssets.FS_H2, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UIMediumGrey, DTranslation.GetMediumFont());
		_heading.x = leftBorder + leftPadding;
		_heading.y = _screenTitleBar.y - GetScaled(130f);
		_heading.z = -1f;
		FillTextField(_heading, cutscene.part1Title);

		// The header bar sweeps along the heading; the white bar grows behind its text.
		_headerBar = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare, null);
		_headerBar.setColor(DSColors.UIMediumGrey);
		_headerBar.sy = 65f;
		_headerBar.y = _heading.y + GetScaled(2);
		_headerBar.z = 390f;
		_whiteBar = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare, null);
		_whiteBar.setColor(Color.white);
		_whiteBar.sy = 65f;
		_whiteBar.y = _headerBar.y;
		_whiteBar.z = 999f;
		animateBars();

		column1 = createText(" ", DSAssets.FS_B2, MGTextField.hAlign.left, MGTextField.vAlign.top, DSColors.UIDarkestGrey, DTranslation.GetMediumFont());
		column1.lx = leftBorder + leftPadding;
		column1.ly = _heading.ly - GetScaled(100f);
		column1.setString(string.Empty);
		column2 = createText(" ", DSAssets.FS_B2, MGTextField.hAlign.left, MGTextField.vAlign.top, DSColors.UIMediumGrey, DTranslation.GetMediumFont());
		column2.lx = column1.lx + GetScaled(900f);
		column2.ly = column1.ly;
		column2.setString(string.Empty);

		if (cutscene.includeSideBar)
		{
			IntroCopy scanningData = UnitySheetsData.IntroCopy.employeeDetails_data_ScanningData;
			MGTextField labels = createText(" ", DSAssets.FS_H6, MGTextField.hAlign.left, MGTextField.vAlign.top, DSColors.UIMediumGrey, DSAssets.FontLink.BlenderMedium);
			labels.lx = rightBorder - GetScaled(600f);
			labels.ly = column1.ly;
			MGTextField values = createText(" ", DSAssets.FS_H6, MGTextField.hAlign.left, MGTextField.vAlign.top, DSColors.UIDarkestGrey, DSAssets.FontLink.BlenderMedium);
			values.lx = labels.lx + GetScaled(300f);
			values.ly = labels.ly;
			StartCoroutine(TypeLines(labels, scanningData.copy1, scanningData.timeGap));
			StartCoroutine(TypeLines(values, scanningData.copy2, scanningData.timeGap));
		}

		MGSoundManager.instance.PlayVoice(cutscene.voiceoverSoundId, -1, true);
	}

	/// <summary>
	/// Shows the text a line at a time; line i waits gaps[i] where the row gives one, else a frame.
	/// </summary>
	private IEnumerator TypeLines (MGTextField field, string text, float[] gaps) {
		field.setString(string.Empty);
		string[] lines = text.Split('\n');
		for (int i = 0; i < lines.Length; i++)
		{
			if (i < gaps.Length)
			{
				yield return new WaitForSeconds(gaps[i]);
			}
			else
			{
				yield return 0;
			}
			field.setString(string.Join("\n", lines, 0, i + 1));
		}
	}

	private void animateBars () {
		DSCurves curves = DSAssets.DSCurves;
		DSAnimationValues values = DSAssets.DSAnimationValues;
		float barWidth = GetScaled(180f);
		_headerBar.sx = barWidth * curves.C_HeaderBarScale.Evaluate(partTime);
		_headerBar.lx = _heading.lx + GetScaled(values.C_StartX + (values.C_EndX - values.C_StartX) * curves.C_HeaderBarMovement.Evaluate(partTime));
		_whiteBar.sx = (_heading.rendererWidth + GetScaled(60)) * curves.C_WhiteBar.Evaluate(partTime - values.C_WhiteBarDelay);
		_whiteBar.lx = _heading.lx + _whiteBar.w2;
	}

	public override void Update () {
		base.Update ();
		if (finished) return;
		partTime += MGTime.deltaTime;

		// A mouse click skips at any moment.
		if (Input.GetMouseButtonDown(0))
		{
			Skip();
			return;
		}

		if (!inPart2 && partTime >= cutscene.part1Duration)
		{
			inPart2 = true;
			partTime = 0;
			FillTextField(_heading, cutscene.part2Title);
			StartCoroutine(TypeLines(column1, cutscene.part2Column1, cutscene.part2TimeGap));
			StartCoroutine(TypeLines(column2, cutscene.part2Column2, cutscene.part2TimeGap));
		}
		else if (inPart2 && partTime >= cutscene.part2Duration)
		{
			Finish();
			return;
		}
		animateBars();
	}

	protected override void handleX (int userId = -1) {
		Skip();
	}

	protected override void handleCircle () {
		Skip();
	}

	/// <summary>
	/// Skipping stops the voice and ends the cutscene at once.
	/// </summary>
	private void Skip () {
		MGSoundManager.instance.StopVoice();
		Finish();
	}

	private void Finish () {
		if (finished) return;
		finished = true;
		GE_Engine.instance.OnCutsceneFinished();
	}
}
