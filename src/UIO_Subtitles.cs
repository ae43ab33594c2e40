/*
 * Plays a timed, two-row subtitle box over the current menu screen. Setup builds the background
 * and four text fields on first use, positions and sizes them, loads the line and timing queues,
 * and primes the first line. Each frame, Update fades the background in. When the next timing is
 * reached, it moves row A into row B and shows the primed line in row A with a speaker header and
 * colour. EndSubtitles clears everything and nulls currentSubtitles, which stops Update until the
 * next Setup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class UIO_Subtitles : MGObjectContainer {
	/// <summary>
	/// Set by Awake, so it stays null until this component wakes, and a later instance replaces an
	/// earlier one.
	/// </summary>
	static UIO_Subtitles instance = null;
	public static UIO_Subtitles Instance { get { return instance; } }
	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Null means no subtitles are running, and Update does nothing.
	/// </summary>
	DSubtitles currentSubtitles;

	MGUIObject bgA, bgB;
	/// <summary>
	/// Row A holds the newest line and row B the line shown just before it; each row has a
	/// right-aligned header beside its text.
	/// </summary>
	MGTextField textFieldA, textFieldB;
	MGTextField headerFieldA, headerFieldB;
	float startTime;
	string nextLine = string.Empty;

	/// <summary>
	/// Both queues are dequeued together, so entry n of timings is the time, in seconds after
	/// startTime, when entry n of lines appears.
	/// </summary>
	Queue<string> lines;
	Queue<float> timings;
	/// <summary>
	/// nextLine and nextTime hold the primed line that has not been shown yet.
	/// </summary>
	float nextTime = -1;
	string irisName = "IRIS";
	string daveName = "DAVE";

	/// <summary>
	/// Objects are created only once, but text size and font are reapplied on every call, so a
	/// language change takes effect on the next Setup.
	/// </summary>
	public void Setup (DSubtitles subs) {
		currentSubtitles = subs;
		startTime = Time.time;

		if (bgA == null) {
			bgA = createObj<MGUIObject>(DSAssets.UIPrefabs.GeoSquare);
			bgA.setColor(new Color(0,0,0,0));
			bgA.sx = MGUIScreenBase.screenWidth - MGUIScreenBase.GetScaled(200);
			bgA.sy = 90;
			bgA.z = 990;
		}

		TMP_FontAsset mediumFont = DTranslation.GetMediumFont();
		float zoomModifier = DTranslation.GetSubtitleSizeModifier();
		// On 4:3 screens, subtitle text is 8 points smaller than the language's usual size.
		if (UI_MenuSystem.instance.currentScreen.is4By3AspectRatio) {
			zoomModifier -= 8;
		}

		if (headerFieldA == null) {
			headerFieldA = createText("HEADERA", DSAssets.FS_H4 + zoomModifier, MGTextField.hAlign.right, MGTextField.vAlign.center, DSColors.UILightGrey, mediumFont);
			// Headers end at 160 scaled units and text starts at 180, leaving a gap of 20 between
			// speaker and line.
			headerFieldA.lx = bgA.borderLeft + MGUIScreenBase.GetScaled(160);
			headerFieldA.z = 900;
		}

		headerFieldA.setTextSize(DSAssets.FS_H4 + zoomModifier);
		headerFieldA.setFont(mediumFont);
		headerFieldA.setString(string.Empty);

		if (textFieldA == null) {
			textFieldA = createText("TEXT A", DSAssets.FS_H4 + zoomModifier, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UILightGrey, mediumFont);
			textFieldA.lx = bgA.borderLeft + MGUIScreenBase.GetScaled(180);
			textFieldA.z = 900;
		}

		textFieldA.setTextSize(DSAssets.FS_H4 + zoomModifier);
		textFieldA.setFont(mediumFont);
		textFieldA.setString(string.Empty);

		if (headerFieldB == null) {
			headerFieldB = createText("HEADERB", DSAssets.FS_H4 + zoomModifier, MGTextField.hAlign.right, MGTextField.vAlign.center, DSColors.UILightGrey, mediumFont);
			headerFieldB.lx = bgA.borderLeft + MGUIScreenBase.GetScaled(160);
			headerFieldB.z = 900;
		}

		headerFieldB.setTextSize(DSAssets.FS_H4 + zoomModifier);
		headerFieldB.setFont(mediumFont);
		headerFieldB.setString(string.Empty);

		if (textFieldB == null) {
			textFieldB = createText("TEXTB", DSAssets.FS_H4 + zoomModifier, MGTextField.hAlign.left, MGTextField.vAlign.center, DSColors.UILightGrey, mediumFont);
			textFieldB.lx = bgA.borderLeft + MGUIScreenBase.GetScaled(180);
			textFieldB.z = 900;
		}

		textFieldB.setTextSize(DSAssets.FS_H4 + zoomModifier);
		textFieldB.setFont(mediumFont);
		textFieldB.setString(string.Empty);

		MGUIScreenBase screen = UI_MenuSystem.instance.currentScreen;

		// On these three screens the box sits near the bottom, otherwise near the top; in both
		// cases row B is 50 scaled units above row A, and the background is centred between the
		// rows.
		bool isEmailApp = screen.GetType() == typeof(UI_Screen_Email) ||
			screen.GetType() == typeof(UI_Screen_CommandPrompt_Connected) ||
			screen.GetType() == typeof(UI_Screen_LabReport);

		if (isEmailApp) {
			textFieldA.y = MGUIScreenBase.bottomBorder + MGUIScreenBase.GetScaled(125);
			textFieldB.y = MGUIScreenBase.bottomBorder + MGUIScreenBase.GetScaled(175);
			bgA.y = MGUIScreenBase.bottomBorder + MGUIScreenBase.GetScaled(150);
		} else {
			textFieldA.y = MGUIScreenBase.topBorder - MGUIScreenBase.GetScaled(250);
			textFieldB.y = MGUIScreenBase.topBorder - MGUIScreenBase.GetScaled(200);
			bgA.y = MGUIScreenBase.topBorder - MGUIScreenBase.GetScaled(225);
		}

		bgA.sy = 200;
		headerFieldA.y = textFieldA.y;
		headerFieldB.y = textFieldB.y;

		// With a single line, row B stays empty, so the background shrinks to 125 and centres on
		// row A.
		if (currentSubtitles.content.Length == 1) {
			bgA.sy = 125;
			bgA.y = textFieldA.y;
		}

		// Setup carries on after this log, although the queues are meant to hold the same count.
		if (currentSubtitles.content.Length != currentSubtitles.timings.Length) {
			Debug.LogError("LENGTH MISMATCH! Content: " + currentSubtitles.content.Length + " | Timings: " + currentSubtitles.timings.Length);
		}

		lines = new Queue<string>(currentSubtitles.content);
		timings = new Queue<float>(currentSubtitles.timings);

		daveName = DTranslation.GetLanguage(DTranslation.currentLanguage).daveName;
		irisName = DTranslation.GetLanguage(DTranslation.currentLanguage).irisName;

		// Content needs at least one entry, because Queue.Dequeue throws InvalidOperationException
		// on an empty queue.
		nextLine = lines.Dequeue();
		nextTime = timings.Dequeue();
	}

	/// <summary>
	/// The objects are kept hidden rather than destroyed, so the next Setup reuses them.
	/// </summary>
	public void EndSubtitles () {
		Debug.Log("END SUBTITLES");
		// The fields are made by the first Setup; menu changes end subtitles before any was shown.
		if (bgA == null) return;
		bgA.setColor(Color.clear);
		textFieldA.setColor(Color.clear);
		textFieldB.setColor(Color.clear);
		headerFieldA.setColor(Color.clear);
		headerFieldB.setColor(Color.clear);
		textFieldA.setString(string.Empty);
		textFieldB.setString(string.Empty);
		headerFieldA.setString(string.Empty);
		headerFieldB.setString(string.Empty);
		currentSubtitles = null;
	}

	public void HideSubtitles () {

	}

	public void UnhideSubtitles () {

	}

	void Update () {
		if (currentSubtitles == null) return;

		MGUIScreenBase screen = UI_MenuSystem.instance.currentScreen;

		// Only the bottom placement is reapplied every frame, so moving onto one of these screens
		// mid-playback moves the box down.
		bool isEmailApp = screen.GetType() == typeof(UI_Screen_Email) ||
			screen.GetType() == typeof(UI_Screen_CommandPrompt_Connected) ||
			screen.GetType() == typeof(UI_Screen_LabReport);

		if (isEmailApp) {
			textFieldA.y = MGUIScreenBase.bottomBorder + MGUIScreenBase.GetScaled(125);
			textFieldB.y = MGUIScreenBase.bottomBorder + MGUIScreenBase.GetScaled(175);
			bgA.y = MGUIScreenBase.bottomBorder + MGUIScreenBase.GetScaled(150);
			bgA.sy = 200;
			headerFieldA.y = textFieldA.y;
			headerFieldB.y = textFieldB.y;

			if (currentSubtitles.content.Length == 1) {
				bgA.sy = 125;
				bgA.y = textFieldA.y;
			}
		}

		// Alpha rises by unscaled delta time toward 0.75, so from transparent it takes about 0.75
		// s whatever the time scale.
		bgA.setColor(new Color(0, 0, 0, Mathf.MoveTowards(bgA.currentColor.a, 0.75f, Time.unscaledDeltaTime)));

		// Time.time is scaled game time, and at most one line advances per frame, even if several
		// are due.
		if (Time.time - startTime >= nextTime) {
			// Adding 1 to alpha makes row B fully visible even if row A's fade-in had not
			// finished.
			textFieldB.setString(textFieldA.currentString);
			textFieldB.setColor(textFieldA.getColor() + new Color(0, 0, 0, 1));
			headerFieldB.setString(headerFieldA.currentString);
			headerFieldB.setColor(headerFieldA.getColor() + new Color(0, 0, 0, 1));
			textFieldA.setColor(new Color(0,0,0,0));

			Color textColor = DSColors.UILightGrey;
			// Change colour depending on if it's IRIS or DAVE

			string header = string.Empty;

			// "DAVE:text" shows a "[ DAVE ]" header; "DAVEc:text" shows no header and only takes
			// the colour. For example, "IRISc:Hi" becomes "Hi" in the IRIS colour.
			if (nextLine.StartsWith(daveName)) {
				if (nextLine.StartsWith(daveName + "c")) {
					nextLine = nextLine.Replace(daveName + "c:", string.Empty);
				} else {
					header = string.Format("[ {0} ]", daveName);
					nextLine = nextLine.Replace(daveName + ":", string.Empty);
				}
				textColor = DSColors.UIDaveSubtitle;
			} else if (nextLine.StartsWith(irisName)) {
				if (nextLine.StartsWith(irisName + "c")) {
					nextLine = nextLine.Replace(irisName + "c:", string.Empty);
				} else {
					header = string.Format("[ {0} ]", irisName);
					nextLine = nextLine.Replace(irisName + ":", string.Empty);
				}
				textColor = DSColors.UIIrisSubtitle;
			}

			// Replace filler <c> with comma
			nextLine = nextLine.Replace("<c>", ",");

			headerFieldA.setString(header);
			headerFieldA.fadeUp(textColor, 0.2f);
			textFieldA.setString(nextLine);
			// With no header shown (the colour-only tag), the text carries the speaker's colour.
			textFieldA.fadeUp(header == string.Empty ? textColor : DSColors.UILightGrey, 0.2f);

			// After the last line, MaxValue keeps this branch from firing again.
			if (lines.Count > 0) {
				nextLine = lines.Dequeue();
				nextTime = timings.Dequeue();
			} else {
				nextTime = float.MaxValue;
			}
		}

		// Ends at duration + 1 seconds, but never before 2 seconds: a duration of 5 ends at 6 s,
		// and 0.5 ends at 2 s.
		if (Time.time - startTime >= Mathf.Max(currentSubtitles.duration + 1, 2)) {
			EndSubtitles();
		}
	}
}
