/*
 * Checks the startup path from the loader scene into the main scene, then small standalone pieces:
 * MathLib helpers, mobileDpad flags, TitleBotShadow, LeaderboardData defaults and
 * CALVAVEXWrappersCore's shared container. The scene tests register the scenes, load one through
 * UnityHost and step frames. The others build a single object and assert on it.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class StartTests : TestWorld
{
	[Fact]
	public void LoaderFillsItsBarAndLoadsTheMainScene()
	{
		bool mainBuilt = false;
		Scenes.Register();
		// Scene 1's builder is wrapped so the test can see that the loader reached it.
		UnityHost.scenes[1] = () => { Scenes.MainScene(); mainBuilt = true; };
		UnityHost.LoadScene(0);
		Startup loader = Object.FindObjectOfType<Startup>();
		List<float> fills = new List<float>();
		float stripes = loader.stripes.uvRect.x;
		// The 600-frame cap keeps the loop finite if the loader never goes away, and on each frame
		// the stripes' uv x must move forward.
		while (loader != null && fills.Count < 600)
		{
			fills.Add(loader.fill.fillAmount);
			Frames(1);
			if (loader != null) { Assert.True(loader.stripes.uvRect.x > stripes); stripes = loader.stripes.uvRect.x; }
		}
		Assert.True(mainBuilt);
		Assert.Equal(1, UnityHost.activeScene);
		Assert.Equal(0f, fills[0]);
		// The fill never goes back and ends above half.
		for (int i = 1; i < fills.Count; i++) Assert.True(fills[i] >= fills[i - 1]);
		Assert.True(fills[fills.Count - 1] > 0.5f);
	}

	[Fact]
	public void MainSceneAppliesTheStoredUserAndOpensTheStartupScreen()
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "starttests");
		Directory.CreateDirectory(Application.persistentDataPath);
		// The stored user file has quality 2, language 1 and music volume 0.3. The asserts expect
		// language 1 to give ES and expect subtitles to read 1 even though the file has no such
		// key.
		File.WriteAllText(Path.Combine(Application.persistentDataPath, "user0.json"), "{\"ints\":{\"gfxQuality\":2,\"userLanguage\":1},\"floats\":{\"musicVol\":0.3},\"strings\":{}}");
		Scenes.Register();
		UnityHost.LoadScene(1);
		Frames(2);
		Assert.IsType<UI_Screen_Startup>(UI_MenuSystem.instance.getCurrentScreen());
		Assert.Equal(2, QualitySettings.GetQualityLevel());
		Assert.Equal(DTranslation.Language.ES, DTranslation.currentLanguage);
		Assert.Equal(1, UserDataManager.PrimaryUser.GetInt("subtitles"));
		Assert.Equal(0.3f, MGSoundManager.instance.musicVol);
		Assert.True(CALVAVEX_ScoresAndAchievements.IsInitialised);
		// currentLanguage is static and outlives the test, so it is set back to english.
		DTranslation.currentLanguage = DTranslation.Language.english;
	}

	[Fact]
	public void MathLibRules()
	{
		// modFloat keeps the sign of the dividend, so 7.25 gives 1.25 and -7.25 gives -1.25.
		Assert.Equal(1.25f, MathLib.modFloat(7.25f, 3), 3);
		Assert.Equal(-1.25f, MathLib.modFloat(-7.25f, 3), 3);
		int[] arr = { 5, 6, 7 };
		// The result is an index into the array rather than an element, so it is 0 to 2 for three
		// items.
		for (int i = 0; i < 200; i++) Assert.InRange(MathLib.randomIntFromArray(arr), 0, arr.Length - 1);
		// Going from 0.1 to 6.2 the short way round is 0.1 - 6.2 + 2π, about 0.183.
		Assert.Equal(0.1f - 6.2f + 2 * Mathf.PI, MathLib.getShortestAngleDiff(0.1f, 6.2f), 3);
		Vector3 p0 = new Vector3(1, 2, 3), p3 = new Vector3(7, 8, 9);
		Assert.Equal(p0, MathLib.CalculateBezierPoint(0f, p0, Vector3.zero, Vector3.one, p3));
		Assert.Equal(p3, MathLib.CalculateBezierPoint(1f, p0, Vector3.zero, Vector3.one, p3));
		Assert.True(MathLib.circleWithinCircle(0, 0, 1, 1.5f, 0, 1));
		Assert.False(MathLib.circleWithinCircle(0, 0, 1, 2, 0, 1));
	}

	[Fact]
	public void DpadFlagsFollowButtons()
	{
		mobileDpad pad = new GameObject("pad").AddComponent<mobileDpad>();
		// Buttons 0, 3 and 7 leave only dUp and dLeft true, and releasing 0 clears dUp alone.
		pad.OnDButtonDown(0);
		pad.OnDButtonDown(3);
		pad.OnDButtonDown(7);
		Assert.True(pad.dUp && pad.dLeft && !pad.dDown && !pad.dRight);
		pad.OnDButtonUp(0);
		Assert.False(pad.dUp);
		Assert.True(pad.dLeft);
	}

	[Fact]
	public void ShadowCopiesOnlyTheTargetsYaw()
	{
		Transform bot = new GameObject("bot").transform;
		bot.localEulerAngles = new Vector3(20f, 45f, 10f);
		TitleBotShadow shadow = new GameObject("shadow").AddComponent<TitleBotShadow>();
		shadow.target = bot;
		Frames(1);
		// The yaw of 45 is copied, while the shadow's x is 90 and its z is 0 whatever the bot's 20
		// and 10 are.
		Assert.Equal(new Vector3(90f, 45f, 0f), shadow.transform.localEulerAngles);
	}

	[Fact]
	public void LeaderboardStartsAtTheWorstScore()
	{
		// Each board starts at the opposite extreme of int for its flag, so any real first score
		// replaces it.
		Assert.Equal(int.MinValue, new LeaderboardData("a", true).score);
		Assert.Equal(int.MaxValue, new LeaderboardData("b", false).score);
	}

	[Fact]
	public void WrappersKeepOneComponentPerTypeOnOneHiddenContainer()
	{
		// The container is cleared first so the test checks the one these calls create.
		CALVAVEXWrappersCore.container = null;
		mobileDpad a = CALVAVEXWrappersCore.CreateComponentInstance<mobileDpad>();
		mobileDpad b = CALVAVEXWrappersCore.CreateComponentInstance<mobileDpad>();
		GridSnap c = CALVAVEXWrappersCore.CreateComponentInstance<GridSnap>();
		Assert.Same(a, b);
		Assert.Same(a.gameObject, c.gameObject);
		Assert.Equal(HideFlags.HideAndDontSave, CALVAVEXWrappersCore.container.hideFlags);
		Assert.NotNull(CALVAVEXWrappersCore.Instance);
	}
}
