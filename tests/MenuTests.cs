/*
 * Tests the game's menus by booting the main scene from an empty temporary data folder and driving
 * it with text commands through Program.Run, then checking the current screen, saved user values
 * and the text that Program.Look reports. Shared helpers boot the scene, open a screen and wait
 * for it, tap a text label by projecting it through the UI camera, and read private fields by
 * reflection. Joystick counts, the unlock-all flag and controller names are global, so the tests
 * that change them set them back before they end.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using Xunit;

/// <summary>The menus, through the start's main scene and its typed commands.</summary>
public class MenuTests : TestWorld
{
	/// <summary>The main scene from a fresh data folder; by default run until mode select is open.</summary>
	static void Boot(bool toModeSelect = true)
	{
		// Each boot deletes this folder first, so every test starts with no saved settings or
		// progress, and a file written during a test can be found here afterwards.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "menutests");
		if (Directory.Exists(Application.persistentDataPath)) Directory.Delete(Application.persistentDataPath, true);
		Scenes.Register();
		UnityHost.LoadScene(1);
		// Four seconds is long enough for the startup screen to finish and hand over to mode
		// select, which the first test times more finely.
		if (toModeSelect) Seconds(4f);
	}

	static MGUIScreenBase Current { get { return UI_MenuSystem.instance.getCurrentScreen(); } }
	static UserData User { get { return UserDataManager.PrimaryUser; } }

	static void Do(params string[] commands)
	{
		// Every command must report success, and the command text is the failure message, so a
		// failing step is easy to find.
		foreach (string c in commands) Assert.True(Program.Run(c), c);
	}

	static void Open<T>(string val = "") where T : MGUIScreenBase
	{
		UI_MenuSystem.instance.openUIScreen<T>(val);
		// The half-second wait lets the outgoing screen's transition finish before the type check.
		Seconds(0.5f);
		Assert.IsType<T>(Current);
	}

	static void Tap(string text)
	{
		// Uses the first TextMeshPro whose text matches exactly. It throws if none exists and taps
		// whichever one comes first when several match.
		TextMeshPro t = UnityEngine.Object.FindObjectsOfType<TextMeshPro>().First(x => x.text == text);
		Vector3 p = UI_MenuSystem.instance.uiCam.WorldToScreenPoint(t.transform.position);
		Do("tap " + p.x + " " + p.y);
	}

	static object Get(object o, string name)
	{
		// GetField with NonPublic does not return private fields declared on base types, so the
		// loop walks up the hierarchy until the name is found.
		for (Type t = o.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			if (f != null) return f.GetValue(o);
		}
		// Reached only when no type in the chain declares the field.
		throw new MissingFieldException(name);
	}

	/// <summary>
	/// Looks up a settings row by its translated label inside the current screen's private selector
	/// stack.
	/// </summary>
	static UIO_SelectorStackItem Item(string label) { return ((UIO_SelectorStack)Get(Current, "_options")).getItemByName(label); }
	static string Copy(UnitySheetsDataTypes.Copy c) { return c.GetCopy(); }

	[Fact]
	public void StartupFadesItsLogoThenModeSelectOffersStoryAndALockedVault()
	{
		Boot(false);
		Seconds(1.2f);
		Assert.IsType<UI_Screen_Startup>(Current);
		// At 1.2 s the logo is part way through its fade, with an alpha strictly between 0.05 and
		// 0.95.
		float alpha = ((MGUIObject)Get(Current, "logo")).currentColor.a;
		Assert.InRange(alpha, 0.05f, 0.95f);
		Seconds(1.5f);
		Assert.IsType<UI_Screen_Startup>(Current);
		// The screen is still the startup screen at 2.7 s and has become mode select by 3.3 s.
		Seconds(0.6f);
		Assert.IsType<UI_Screen_ModeSelect>(Current);
		string look = Program.Look();
		Assert.StartsWith("screen: UI_Screen_ModeSelect", look);
		Assert.Contains("\"STORY\"", look);
		Assert.Contains("\"VAULT\"", look);
		Assert.DoesNotContain(Copy(UnitySheetsData.Copy.txt_ui_2pWarning), look);
		// focus: the first press picks the first item, the next moves down to the vault, which shows its warning
		Do("key DownArrow", "key DownArrow");
		// With the vault's item focused, the two-player warning text now appears in the Look
		// output.
		Assert.Contains(Copy(UnitySheetsData.Copy.txt_ui_2pWarning), Program.Look());
		Do("key Return");
		Assert.IsType<UI_Screen_ModeSelect>(Current);
		Do("key UpArrow");
		Assert.DoesNotContain(Copy(UnitySheetsData.Copy.txt_ui_2pWarning), Program.Look());
		Do("key Escape");
		// Escape on mode select asks the host to quit rather than opening another screen.
		Assert.True(UnityHost.quitRequested);
	}

	[Fact]
	public void LevelSelectTypesItsLoadingListsTheStoryAndTheSequenceUnlocksAll()
	{
		Boot();
		Do("key DownArrow");
		// Return is held for one frame and then released, so the selection acts on the key state,
		// not on a typed command.
		Input.SetKey(KeyCode.Return, true);
		Frames(1);
		Input.SetKey(KeyCode.Return, false);
		Frames(2);
		Assert.IsType<UI_Screen_LevelSelect>(Current);
		Assert.Equal("twoP", Current.customInputVal);
		string loading = Copy(UnitySheetsData.Copy.txt_ui_loading);
		string typed = ((MGTextField)Get(Current, "loadingText")).tmpObj.text;
		// Two frames after opening, the loading copy has been typed only part way: a non-empty
		// prefix that is shorter than the full text.
		Assert.True(typed.Length > 0 && typed.Length < loading.Length && loading.StartsWith(typed), typed);
		Do("key Escape");
		Assert.IsType<UI_Screen_LevelSelect>(Current); // no back while the list is built
		Seconds(2f);
		UIO_LevelSelectButton[] rows = UnityEngine.Object.FindObjectsOfType<UIO_LevelSelectButton>();
		// The two-player list has 80 rows. With fresh data all are locked except level 0.
		Assert.Equal(80, rows.Length);
		string locked = Copy(UnitySheetsData.Copy.txt_ui_locked);
		Assert.Equal(79, rows.Count(r => r.GetComponentsInChildren<TextMeshPro>().Any(t => t.text == locked)));
		Assert.DoesNotContain(locked, rows.First(r => r.levelIndex == 0).GetComponentsInChildren<TextMeshPro>().Select(t => t.text));
		Do("key Escape");
		Assert.IsType<UI_Screen_ModeSelect>(Current);

		Do("key DownArrow", "key Return", "3");
		// a wrong step starts the sequence again
		Do("pad dpadUp", "pad dpadLeft", "pad dpadUp", "pad dpadUp", "pad dpadDown", "pad dpadDown", "pad dpadRight", "pad dpadLeft", "pad dpadRight", "pad dpadLeft");
		Assert.IsType<UI_Screen_LevelSelect>(Current);
		Assert.Equal(0, User.GetInt("UnlockAllLevels"));
		// The ten steps above contained a wrong one and restarted the sequence. This final press
		// completes it, which sets UnlockAllLevels to 1 and returns to mode select.
		Do("pad dpadDown");
		Assert.IsType<UI_Screen_ModeSelect>(Current);
		Assert.Equal(1, User.GetInt("UnlockAllLevels"));
		Do("key DownArrow", "key DownArrow");
		Assert.DoesNotContain(Copy(UnitySheetsData.Copy.txt_ui_2pWarning), Program.Look());
		Do("key Return");
		// Once everything is unlocked the vault item opens the level list with its own playlist
		// value and no locked rows.
		Assert.Equal("2pExperiments", Current.customInputVal);
		Seconds(1f);
		Assert.DoesNotContain(locked, Program.Look());

		// a drag scrolls the list; the touch sequence on the skull (1) and time (0) icons unlocks all too
		User.SetInt("UnlockAllLevels", 0);
		Open<UI_Screen_LevelSelect>("twoP");
		Seconds(2f);
		MGBaseObject list = (MGBaseObject)Get(Current, "_btnContainer");
		float y0 = list.y;
		Do("drag 600 200 600 500 0.1");
		// An upward drag of 300 pixels over 0.1 s must raise the button container by more than 300
		// units and must not leave the screen.
		Assert.True(list.y > y0 + 300f, list.y.ToString());
		Assert.IsType<UI_Screen_LevelSelect>(Current);
		// 1 is the skull icon and 0 the time icon. Each tap looks for the currently active icon
		// because the list holds many copies.
		foreach (int icon in new[] { 1, 1, 1, 0, 1, 0, 1 })
		{
			Transform t = UnityEngine.Object.FindObjectsOfType<Transform>().First(x => x.name == (icon == 1 ? "gSkullIcon" : "gTimeIcon") && x.gameObject.activeInHierarchy);
			Vector3 p = UI_MenuSystem.instance.uiCam.WorldToScreenPoint(t.position);
			Do("tap " + p.x + " " + p.y);
		}
		Assert.IsType<UI_Screen_ModeSelect>(Current);
		Assert.Equal(1, User.GetInt("UnlockAllLevels"));
	}

	[Fact]
	public void SettingsStoreTheSlidersRebuildInTheChosenLanguageAndOpenTheCredits()
	{
		Boot();
		Do("key Tab");
		Assert.IsType<UI_Screen_Settings>(Current);
		// an outlined button's side bars sit on its edges
		MGUIObject credits = UnityEngine.Object.FindObjectsOfType<MGUIObject>().First(o => o.name == Copy(UnitySheetsData.Copy.txt_ui_credits) && !(o is MGTextField));
		// At least one child of the credits button must be a side bar with half-width 3.5 whose
		// left edge, x − w2, lies on the button's left border.
		Assert.Contains(credits.GetComponentsInChildren<MGUIObject>(), b => Math.Abs(b.w2 - 3.5f) < 0.01f && Math.Abs(b.x - b.w2 - credits.borderLeft) < 0.01f);
		string look = Program.Look();
		foreach (string s in new[] { "LANGUAGE", "QUALITY", "SUBTITLES", "MUSIC VOLUME", "SFX VOLUME", "DIALOGUE VOLUME" }) Assert.Contains("\"" + s + "\"", look);
		string music = Copy(UnitySheetsData.Copy.txt_ui_musicvol);
		// The music slider starts at index 5. Four presses reach its row, and one press to the
		// right gives 6, which is stored as the float 0.6.
		Assert.Equal(5, Item(music).currentCycleIndex);
		Do("key DownArrow", "key DownArrow", "key DownArrow", "key DownArrow", "key RightArrow");
		Assert.Equal(6, Item(music).currentCycleIndex);
		Assert.Equal(0.6f, User.GetFloat("musicVol", 0f), 3);
		Do("key Escape");
		Assert.IsType<UI_Screen_ModeSelect>(Current);
		// Leaving settings saves: the save indicator shows and a file in the data folder holds
		// musicVol as the index 6.
		Assert.True(UI_MenuSystem.SaveIndicator.isActive);
		Assert.Contains("\"musicVol\":6", File.ReadAllText(Directory.GetFiles(Application.persistentDataPath).First(f => File.ReadAllText(f).Contains("musicVol"))));
		Do("key Tab");
		Assert.Equal(6, Item(music).currentCycleIndex);

		// Right on the language row switches to Spanish, and the screen is rebuilt in place with
		// translated labels, so the settings title no longer reads in English.
		Do("key DownArrow", "key RightArrow", "0.5");
		Assert.IsType<UI_Screen_Settings>(Current);
		Assert.Equal(DTranslation.Language.ES, DTranslation.currentLanguage);
		Assert.Contains("\"" + Copy(UnitySheetsData.Copy.txt_ui_settings) + "\"", Program.Look());
		Assert.NotEqual("SETTINGS", Copy(UnitySheetsData.Copy.txt_ui_settings));

		Tap(Copy(UnitySheetsData.Copy.txt_ui_credits));
		Assert.IsType<UI_Screen_EndCredits>(Current);
		MGUIObject scroll = (MGUIObject)Get(Current, "scrollContainer");
		Seconds(3f);
		float y = scroll.y;
		Seconds(2f);
		// Between 3 s and 5 s after opening, the credits container has risen by more than 50
		// units.
		Assert.True(scroll.y > y + 50f);
		Do("key Escape");
		Assert.IsType<UI_Screen_Settings>(Current);
	}

	[Fact]
	public void LandingMainMenuLoadingMessageAndDemoScreensLeadOn()
	{
		Boot();
		Open<UI_Screen_Landing>();
		Transform stack = (Transform)Get(Current, "botStack");
		// Each hat point on the landing screen's bot stack needs a child renderer with a main
		// texture assigned.
		foreach (Transform point in stack.GetComponent<UI_Botstack>().hatPoints)
			Assert.NotNull(point.GetChild(0).GetComponent<MeshRenderer>().material.GetTexture("_MainTex"));
		Do("pad ActionX");
		Assert.IsType<UI_Screen_ModeSelect>(Current);

		// the build-expiry check stays in force: only the notice is built
		Open<UI_Screen_MainMenu>();
		// The main menu shows only the expiry notice, without a START button, and Escape goes back
		// to landing.
		Assert.Contains("\"BETA EXPIRED\"", Program.Look());
		Assert.DoesNotContain("\"START\"", Program.Look());
		Do("key Escape");
		Assert.IsType<UI_Screen_Landing>(Current);

		Open<UI_Screen_Loading>();
		// The loading screen is still showing at 1.2 s and has moved on to the main menu by 1.7 s.
		Seconds(1.2f);
		Assert.IsType<UI_Screen_Loading>(Current);
		Seconds(0.5f);
		Assert.IsType<UI_Screen_MainMenu>(Current);

		Open<UI_Screen_MessageReceived>();
		// The message screen reveals its lines over time: at 3 s one line is shown, and the
		// timestamp line appears only by 7 s.
		Seconds(3f);
		Assert.Contains("ART BINGROSE</color>\"", Program.Look());
		Assert.DoesNotContain("22:32 HRS", Program.Look());
		Seconds(4f);
		Assert.Contains("22:32 HRS</color>\"", Program.Look());
		Do("key Escape");
		Assert.IsType<UI_Screen_MainMenu>(Current);

		Open<UI_Screen_Graphics>();
		// The graphics screen is only opened; demo complete replaces it straight away.
		Open<UI_Screen_DemoComplete>();
		Assert.Contains("\"CONGRATULATIONS!\"", Program.Look());
		Do("key Return");
		Assert.IsType<UI_Screen_DemoScreen>(Current);
		Seconds(1f);
		Do("key Return");
		Assert.IsType<UI_Screen_Landing>(Current);
	}

	[Fact]
	public void VaultSelectGatesItsSetsByProgressAndPartyNeedsAJoystick()
	{
		Boot();
		Open<UI_Screen_VaultSelect>();
		Assert.Contains(Copy(UnitySheetsData.Copy.txt_ui_2p), Program.Look());
		// With no party progress, choosing this set leaves the vault screen open.
		Do("key DownArrow", "key Return");
		Assert.IsType<UI_Screen_VaultSelect>(Current);
		// Setting levelsCompleteParty to 40 opens the party set, but it still needs a connected
		// joystick.
		User.SetInt("levelsCompleteParty", 40);
		Open<UI_Screen_VaultSelect>();
		Do("key DownArrow", "key DownArrow", "key Return", "0.5");
		Assert.IsType<UI_Screen_VaultSelect>(Current); // no joystick: the screen reopens
		Do("joysticks 1", "key Return");
		Assert.Equal("4pExperiments", Current.customInputVal);
		// The joystick count is global host state, so it is set back to 0 for the other tests.
		Do("joysticks 0");
	}

	[Fact]
	public void GameScreensFollowTheEngine()
	{
		Boot();
		// Mode select, the two-player list, level 0 and then ActionX are what reach gameplay.
		Do("key DownArrow", "key Return", "3", "key DownArrow", "key Return", "1", "pad ActionX");
		Assert.IsType<UI_Screen_Gameplay>(Current);
		Assert.True(mobileGameplayUI.Instance.uiContainer.activeSelf);
		Do("pad Start");
		Assert.IsType<UI_Screen_Pause>(Current);
		Assert.Contains("\"01\"", Program.Look());
		Do("key DownArrow", "key Return", "0.5");
		Assert.IsType<UI_Screen_Gameplay>(Current);
		// The room is won directly on the engine, and the lab report's ActionX continues to room
		// 1.
		GE_Engine.instance.roomWon();
		Open<UI_Screen_LabReport>();
		Seconds(1f);
		Do("pad ActionX", "1");
		Assert.IsType<UI_Screen_Gameplay>(Current);
		Assert.Equal(1, GE_Engine.instance.roomNum);

		Open<UI_Screen_GameOver>();
		Do("pad ActionX");
		Assert.IsType<UI_Screen_ModeSelect>(Current);
		// Leaving to mode select hides the mobile gameplay overlay that gameplay turned on.
		Assert.False(mobileGameplayUI.Instance.uiContainer.activeSelf);
	}

	[Fact]
	public void InterruptAndEmailScreensReturnToPlay()
	{
		Boot();
		Do("joysticks 1", "key DownArrow", "key Return", "3", "key DownArrow", "key Return", "1", "pad ActionX");
		Assert.IsType<UI_Screen_Gameplay>(Current);
		// A static flag picks the disconnected-controller variant. Return does nothing until a
		// joystick is present again.
		UI_Screen_GameInterrupt.controllerDisconnected = true;
		Do("joysticks 0");
		Open<UI_Screen_GameInterrupt>();
		Do("key Return");
		Assert.IsType<UI_Screen_GameInterrupt>(Current);
		Do("joysticks 1", "key Return", "0.5");
		Assert.IsType<UI_Screen_Gameplay>(Current);
		// after a sign-out, X goes back to play once a user is signed in
		UI_Screen_GameInterrupt.controllerDisconnected = false;
		Open<UI_Screen_GameInterrupt>();
		Assert.Contains("\"SIGN IN A USER TO CONTINUE\"", Program.Look());
		Do("key Return", "0.5");
		Assert.IsType<UI_Screen_Gameplay>(Current);

		DLevel orbital = DLevel.GetLevelPlaylist("twoP")[14];
		GE_Engine.instance.startGame(GAMETYPE.twoP, 14, "twoP");
		// Starting level 14 with a cutscene leaves the engine out of the play state until the
		// email screen is closed with Escape.
		Assert.NotEqual(GE_ENGINESTATE.play, GE_Engine.instance.CurrentState);
		Open<UI_Screen_Email>(orbital.cutsceneId);
		Seconds(6f);
		Assert.Contains("\"// Sender\"", Program.Look());
		Do("key Escape");
		Assert.Equal(GE_ENGINESTATE.play, GE_Engine.instance.CurrentState);
		Do("joysticks 0");
	}

	[Fact]
	public void SliderAndToggleCycleWithinTheirLabelsAndStoreWhatTheyShow()
	{
		Boot();
		Do("key Tab");
		UIO_SelectorStackItem subs = Item(Copy(UnitySheetsData.Copy.txt_ui_subtitles));
		// The subtitles row has two labels. Cycling forward reaches index 1, and a second step
		// returns false and leaves the index at 1 instead of wrapping.
		Assert.True(subs.cycleOptions(1));
		Assert.Equal(1, User.GetInt("subtitles"));
		Assert.False(subs.cycleOptions(1));
		Assert.Equal(1, subs.currentCycleIndex);
		// With only two labels a click toggles, so this returns the value to 0, which shows as the
		// off label.
		subs.cycleByClick(); // two labels: a click flips
		Assert.Equal(0, User.GetInt("subtitles"));
		Assert.Equal(Copy(UnitySheetsData.Copy.txt_ui_off), subs.currentLabel);

		UIO_SelectorStackItem sfx = Item(Copy(UnitySheetsData.Copy.txt_ui_sxfvol));
		float x = sfx.sliderBlock.x;
		// Stepping 10 down from the start is clamped at index 0; the call returns false, and both
		// the volume float and the SETTINGS_ entry are stored as 0.
		Assert.False(sfx.cycleOptions(-10));
		Assert.Equal(0, sfx.currentCycleIndex);
		Assert.Equal(0f, User.GetFloat("sfxVol", 1f));
		Assert.Equal(0, User.GetInt("SETTINGS_" + sfx.selectionID));
		Seconds(1f);
		// The slider block animates toward its new position, so it is further left only after time
		// has passed.
		Assert.True(sfx.sliderBlock.x < x);
		// After LeftControl the same row reads index 5.
		Do("key LeftControl");
		Assert.Equal(5, sfx.currentCycleIndex);
	}

	[Fact]
	public void ButtonPromptSpriteNamesFollowTheController()
	{
		// The last-seen controller name is private and static, so the test sets it by reflection
		// and clears it again afterwards.
		FieldInfo name = typeof(UIO_ButtonPrompts).GetField("lastControllerName", BindingFlags.Static | BindingFlags.NonPublic);
		Assert.Equal("gKeyboardReturn", UIO_ButtonPrompts.GetPlatformFaceButton(0));
		Assert.Equal("gKeyboardReturn", UIO_ButtonPrompts.GetPlatformFaceButton(2));
		Assert.Equal("gKeyboardEsc", UIO_ButtonPrompts.GetPlatformFaceButton(1, true));
		// A controller name switches the prompt sprites from keyboard keys to that controller's
		// family; the true flag picks the small variant.
		name.SetValue(null, "XInput Gamepad");
		Assert.Equal("gControllerButtonXboxA", UIO_ButtonPrompts.GetPlatformFaceButton(0));
		Assert.Equal("gControllerButtonXboxYSmall", UIO_ButtonPrompts.GetPlatformFaceButton(3, true));
		name.SetValue(null, "Sony DualShock 4");
		Assert.Equal("gControllerButtonPSCircle", UIO_ButtonPrompts.GetPlatformFaceButton(1));
		Assert.Equal("gControllerButtonPS4OptionsSmall", UIO_ButtonPrompts.GetPlatformFaceButton(4, true));
		name.SetValue(null, string.Empty);

		Boot();
		Open<UI_Screen_VaultSelect>();
		UIO_ButtonPrompts prompts = UI_MenuSystem.ButtonPrompts;
		Assert.False(prompts.hidden);
		// The vault screen shows three prompt buttons. The one at index 1 is the back button.
		Assert.Equal(3, prompts.buttonControllers.Count);
		// the tap area covers the icon and its label: a tap near its right end goes back
		MGUIObject area = prompts.buttonControllers[1];
		// Tapping at 0.9 of the half-width to the right of centre lands on the label rather than
		// the icon, and still goes back.
		Vector3 back = UI_MenuSystem.instance.uiCam.WorldToScreenPoint(area.transform.position + new Vector3(area.w2 * 0.9f, 0f, 0f));
		Do("tap " + back.x + " " + back.y);
		Assert.IsType<UI_Screen_ModeSelect>(Current);
	}

	[Fact]
	public void RosterStatesFollowControllersAndUsers()
	{
		Boot();
		UIO_PlayerRoster roster = UIO_PlayerRoster.Instance;
		// With no joysticks, every roster slot starts disconnected.
		Assert.All(roster.items, i => Assert.Equal(RosterItemState.Disconnected, i.state));
		Rewired.ReInput.SetJoystickCount(3);
		// With three joysticks in co-op, the first slot is joined, the next two are connected and
		// the last is disconnected. Only the first shows the leader sprite and its four team
		// colours.
		roster.RefreshRoster((int)GAMEMODE_ID.CO_OP);
		Assert.Equal(new[] { RosterItemState.Joined, RosterItemState.Connected, RosterItemState.Connected, RosterItemState.Disconnected }, roster.items.Select(i => i.state));
		Assert.True(((MGBaseObject)Get(roster.items[0], "leaderSprite")).gameObject.activeSelf);
		Assert.Equal(new[] { DSColors.Red, DSColors.Blue, DSColors.Yellow, DSColors.Green }, roster.items[0].colourSprites.Select(s => s.currentColor));
		Assert.False(roster.items[1].colourSprites[0].gameObject.activeSelf);
		roster.RefreshRoster((int)GAMEMODE_ID.DUAL);
		// Dual mode colours the four sprites as two red followed by two blue.
		Assert.Equal(new[] { DSColors.Red, DSColors.Red, DSColors.Blue, DSColors.Blue }, roster.items[0].colourSprites.Select(s => s.currentColor));
		Rewired.ReInput.SetJoystickCount(0);
	}

	[Fact]
	public void NotificationBannerSlidesInAndOutAndSaveIndicatorShowsForTwoSeconds()
	{
		Boot();
		UIO_NotificationBanner secret = UI_MenuSystem.instance.createObj<UIO_NotificationBanner>("banner");
		secret.SetUp(UIO_NotificationBanner.NotificationBannerType.SECRET);
		MGUIObject bg = (MGUIObject)Get(secret, "bannerBG");
		// The banner starts at topBorder plus its half height, moves more than 20 units down
		// within 0.1 s and settles at y = 600 by 2.1 s.
		Assert.Equal(MGUIScreenBase.topBorder + bg.h2, bg.y, 1);
		Seconds(0.1f);
		Assert.True(bg.y < MGUIScreenBase.topBorder + bg.h2 - 20f);
		Seconds(2f);
		Assert.Equal(600f, bg.y, 1);
		Assert.Same(secret, UIO_NotificationBanner.Instance);
		Seconds(4f);
		// By about 6 s the secret banner has destroyed itself and cleared the static Instance.
		Assert.Null(UIO_NotificationBanner.Instance);
		Assert.True(secret == null);

		UIO_NotificationBanner story = UI_MenuSystem.instance.createObj<UIO_NotificationBanner>("story");
		story.SetUp(UIO_NotificationBanner.NotificationBannerType.STORYEVENT, "event");
		Seconds(6f);
		Assert.Contains("\"EVENT\"", Program.Look());
		Assert.Same(story, UIO_NotificationBanner.Instance);
		// SetReturning sends the story banner away. The newer banner set up afterwards stays as
		// Instance even after the older one has been destroyed.
		story.SetReturning();
		// a newer banner stays the tracked one when the older finishes leaving
		UIO_NotificationBanner newer = UI_MenuSystem.instance.createObj<UIO_NotificationBanner>("newer");
		newer.SetUp(UIO_NotificationBanner.NotificationBannerType.STORYEVENT, "next");
		Seconds(2f);
		Assert.True(story == null);
		Assert.Same(newer, UIO_NotificationBanner.Instance);

		UIO_SaveIndicator save = UI_MenuSystem.SaveIndicator;
		save.ShowSaveIndicator();
		Assert.True(save.text.gameObject.activeSelf && save.widget.gameObject.activeSelf);
		Seconds(1.5f);
		// Showing the indicator again at 1.5 s restarts its two seconds, so it is still active at
		// 3.0 s and gone by 3.6 s.
		save.ShowSaveIndicator();
		Seconds(1.5f);
		Assert.True(save.isActive);
		Seconds(0.6f);
		Assert.False(save.isActive || save.text.gameObject.activeSelf);
	}

	[Fact]
	public void VirtualJoystickFollowsItsFingerInGameplay()
	{
		Boot();
		Do("key DownArrow", "key Return", "3", "key DownArrow", "key Return", "1", "pad ActionX");
		Assert.IsType<UI_Screen_Gameplay>(Current);
		mobileGameplayUI ui = mobileGameplayUI.Instance;
		// a finger dragged right on the red stick's half moves the red robot only; the stick is let go at the end
		GE_PlayerBase red = GE_Engine.instance.players[0], blue = GE_Engine.instance.players[1];
		float x = red.x, blueX = blue.x;
		// A 100-pixel drag to the right on the red stick's half over 1 s moves only the red
		// player, and the stick vector returns to zero after release.
		Do("drag 300 300 400 300 1");
		Assert.True(red.x > x + 1f, red.x.ToString());
		Assert.Equal(blueX, blue.x);
		Assert.Equal(Vector2.zero, ui.GetJoystickVector(0));
		Assert.Contains(string.Format("red at ({0:F1}, ", red.transform.position.x), Program.Look());
		// held at the stick's rim the vector is 1 long
		Input.SetTouches(new Touch { position = new Vector2(300, 300), phase = TouchPhase.Began, tapCount = 1 });
		// A touch 400 pixels from the stick's start is past its rim, and the magnitude is capped
		// at 1.
		Frames(1);
		Input.SetTouches(new Touch { position = new Vector2(700, 300), phase = TouchPhase.Moved, tapCount = 1 });
		Frames(1);
		Assert.Equal(1f, ui.GetJoystickVector(0).magnitude, 3);
		Input.SetTouches(new Touch { position = new Vector2(700, 300), phase = TouchPhase.Ended, tapCount = 1 });
		Frames(1);

		// the debug panel's buttons: hidden until its button opens it
		Do("press btnStickConfig1");
		// While the debug panel is hidden, pressing a stick config button leaves the radius at
		// 120. Once the panel is open, config 1 sets it to 160 and moves stick 1 to 0.6 of the
		// screen width.
		Assert.Equal("RADIUS: 120", ui.txtRadius.text);
		Do("press btnDebug", "press btnStickConfig1");
		Assert.Equal("RADIUS: 160", ui.txtRadius.text);
		Assert.Equal(Screen.width * 0.6f, ui.joySticks[1].rect.x, 1);
		Do("press btnUnlockAllLevels", "press btnCloseDebug");
		Assert.Equal(1, User.GetInt("UnlockAllLevels"));
		Assert.False(ui.debugPanel.activeSelf);
		ui.TogglePlayerBars(false);
		// Turning the player bars off must leave none of them active.
		Assert.All(ui.playerBars, b => Assert.False(b.activeSelf));
	}
}
