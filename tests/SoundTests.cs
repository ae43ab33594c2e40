/*
 * Drives MGSoundManager's voice, sound-effect and music playback and the UIO_Subtitles panel by
 * stepping frames with Seconds, then reads which child AudioSource plays or which texts show.
 * NewManager builds a bare manager that uses registered clips. Boot instead loads scene 1 into a
 * fresh data folder and lets it run before the test starts. The last test runs the subtitles check
 * in Program.Main and reads its console output through Logged.
 */
using System;
using System.IO;
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class SoundTests : TestWorld
{
	static MGSoundManager NewManager()
	{
		MGSoundManager sm = new GameObject("soundManager").AddComponent<MGSoundManager>();
		// The clips registered in the tests sit under the "Sound" directory set here.
		sm.init();
		sm.SetSoundsDirectories("Sound", "Sound/VO");
		return sm;
	}

	static AudioSource Playing(MGSoundManager sm, string clip)
	{
		// Only a source that is playing counts, so a finished clip yields null.
		return sm.GetComponentsInChildren<AudioSource>().FirstOrDefault(s => s.isPlaying && s.clip.name == clip);
	}

	static string Logged(Action run)
	{
		TextWriter old = Console.Out;
		StringWriter w = new StringWriter();
		Console.SetOut(w);
		// The finally restores Console.Out even if run throws, so later output does not keep going
		// into w.
		try { run(); } finally { Console.SetOut(old); }
		return w.ToString();
	}

	[Fact]
	public void VoiceRunsForItsSubtitlesAndBlocksMarkedSounds()
	{
		MGSoundManager sm = NewManager();
		// Each clip is registered by path with a length that Seconds then runs past.
		Resources.Register("Sound/start", new AudioClip { name = "start", length = 1f });
		Resources.Register("Sound/track", new AudioClip { name = "track", length = 2f });
		sm.sfxVol = 0.5f;

		// the voice clip is not here: silence of the subtitles' 4 s; paused time doesn't count
		sm.PlayVoice("DS_sound_check");
		Assert.True(sm.voicePlaying);
		sm.playSoundByName(UnitySheetsData.Sound["start"]);
		// While the voice plays, "start" is not played at all.
		Assert.Null(Playing(sm, "start"));
		sm.PauseVoice();
		// The 5 s spent paused do not use up any of the 4 s.
		Seconds(5f);
		Assert.True(sm.voicePlaying);
		sm.UnPauseVoice();
		// 3.5 s after the unpause the voice is still under 4 s, and one more second takes it past
		// the end.
		Seconds(3.5f);
		Assert.True(sm.voicePlaying);
		Seconds(1f);
		Assert.False(sm.voicePlaying);

		sm.PlayVoice("DS_sound_check");
		sm.StopVoice();
		Assert.False(sm.voicePlaying);
		sm.playSoundByName(UnitySheetsData.Sound["start"]);
		// The expected volume is 0.4 times the sfxVol of 0.5, so 0.2, to 3 decimals.
		Assert.Equal(0.4f * 0.5f, Playing(sm, "start").volume, 3);

		// the track already set is not restarted
		sm.setMusic("track", false);
		// At 1.5 s into the 2 s track, the second setMusic call does not restart it, so 1 s later
		// the track has ended and no source plays it.
		Seconds(1.5f);
		sm.setMusic("track", false);
		// The new musicVol reaches the source that is already playing.
		sm.musicVol = 0.3f;
		Assert.Equal(0.3f, Playing(sm, "track").volume, 3);
		Seconds(1f);
		Assert.Null(Playing(sm, "track"));
	}

	static void Boot()
	{
		// Each call gets a new Guid folder, so users saved by other tests stay out.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "soundtests", Guid.NewGuid().ToString("N"));
		Scenes.Register();
		UnityHost.LoadScene(1);
		Seconds(4f);
	}

	/// <summary>The panel's visible texts, each with its colour.</summary>
	static string[] Panel()
	{
		// Texts with alpha at or below 0.01 count as hidden, and the ordinal sort makes the
		// expected arrays independent of child order.
		return UIO_Subtitles.Instance.GetComponentsInChildren<TextMeshPro>()
			.Where(t => t.text != "" && t.color.a > 0.01f)
			.Select(t => t.text.Trim() + "|" + Hex(t.color)).OrderBy(x => x, StringComparer.Ordinal).ToArray();
	}

	static string Hex(Color c) { return ExtensionMethods.ExtentionsColor.ColorToHex_24bit(c); }

	[Fact]
	public void VoiceLineHandsItsSubtitlesToThePanelWhenOn()
	{
		Boot();
		MGSoundManager sm = MGSoundManager.instance;
		string grey = Hex(DSColors.UILightGrey), dave = Hex(DSColors.UIDaveSubtitle), iris = Hex(DSColors.UIIrisSubtitle);

		UserDataManager.PrimaryUser.SetInt("subtitles", 1);
		sm.PlayVoice("DS_sound_check");
		Assert.True(sm.voicePlaying);
		// The panel is empty at 0.4 s and filled by 0.9 s, so the first line appears between the
		// two.
		Seconds(0.4f);
		Assert.Empty(Panel());
		Seconds(0.5f);
		Assert.Equal(new[] { "Testing, testing. Can you hear me?|" + grey, "[ DAVE ]|" + dave }, Panel());
		// By 2.2 s the second speaker's line has joined the first.
		Seconds(1.3f);
		Assert.Equal(new[] { "Loud and clear.|" + grey, "Testing, testing. Can you hear me?|" + grey, "[ DAVE ]|" + dave, "[ IRIS ]|" + iris }, Panel());
		// the row lasts 4 s: the panel clears at 5 s, the voice ended at 4 s
		Seconds(2.6f);
		// At 4.8 s the voice has stopped but the panel stays, and by 5.1 s it is empty.
		Assert.NotEmpty(Panel());
		Assert.False(sm.voicePlaying);
		Seconds(0.3f);
		Assert.Empty(Panel());

		sm.PlayVoice("DS_sound_check");
		sm.StopVoice();
		Assert.False(sm.voicePlaying);
		// as the screens do: the voice and its subtitles are ended apart
		UIO_Subtitles.Instance.EndSubtitles();
		// With subtitles set to 0, the voice plays and nothing appears on the panel.
		UserDataManager.PrimaryUser.SetInt("subtitles", 0);
		sm.PlayVoice("DS_sound_check");
		Seconds(1f);
		Assert.Empty(Panel());
	}

	[Fact]
	public void AudioTriggerPlaysOncePerInitOnTwoPWhileTheEnginePlays()
	{
		Boot();
		// Every input step must succeed, and the chain ends with the engine in the play state.
		Assert.True(Program.Run("key DownArrow") && Program.Run("key Return") && Program.Run("3") && Program.Run("key DownArrow") && Program.Run("key Return") && Program.Run("1") && Program.Run("pad ActionX"));
		Assert.Equal(GE_ENGINESTATE.play, GE_Engine.instance.CurrentState);
		MGSoundManager sm = MGSoundManager.instance;
		AudioTrigger cue = new AudioTrigger { soundId = "DS_sound_check" };

		// With the fourP list current, the cue does nothing. On twoP it plays once, and after
		// StopVoice it does not play again until Init.
		GE_Engine.CurrentLevelList = "fourP";
		cue.TryPlay();
		Assert.False(sm.voicePlaying);
		GE_Engine.CurrentLevelList = "twoP";
		cue.TryPlay();
		Assert.True(sm.voicePlaying);
		sm.StopVoice();
		cue.TryPlay();
		Assert.False(sm.voicePlaying);
		// Init allows another play, but only once OnCutsceneFinished has been called after
		// startGame.
		cue.Init();
		GE_Engine.instance.startGame(GAMETYPE.twoP, 14, "twoP");
		cue.TryPlay();
		Assert.False(sm.voicePlaying);
		GE_Engine.instance.OnCutsceneFinished();
		cue.TryPlay();
		Assert.True(sm.voicePlaying);
	}

	[Fact]
	public void SubtitleCheckerFindsMismatches()
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "soundtests");
		// The unchanged data must report no errors before the row is altered.
		Assert.Contains("NO ERRORS!", Logged(() => Program.Main(new[] { "subtitles" })));

		DSubtitles row = UnitySheetsData.Subtitles["DS_sound_check"];
		float[] timings = row.timings;
		// Adding a third timing to a row with two contents produces the logged mismatch, and the
		// finally restores the array because later runs read the same row.
		row.timings = timings.Concat(new[] { 3f }).ToArray();
		try
		{
			string log = Logged(() => Program.Main(new[] { "subtitles" }));
			Assert.Contains("LENGTH MISMATCH! ID: DS_sound_check\t\t\tContent: 2\tTimings: 3", log);
		}
		finally { row.timings = timings; }
	}
}
