using System.Collections.Generic;
using UnityEngine;
using UnitySheetsDataTypes;

/// <summary>
/// Plays the music, the sound table's sounds and the voice lines on AudioSources of its object: one for
/// music, one for voice, and sound channels as many as are asked for. Clips are found by name in
/// DSAssets' clip lists, else loaded from the folders given to SetSoundsDirectories. A voice line whose
/// clip is missing plays as silence of its subtitles' duration, so the voice state still runs.
/// </summary>
public class MGSoundManager : MonoBehaviour
{
	static MGSoundManager _instance;
	public static MGSoundManager instance { get { return _instance; } }

	string _soundDir = string.Empty;
	string _voiceDir = string.Empty;

	AudioSource _musicSource;
	AudioSource _voiceSource;
	List<AudioSource> _channels = new List<AudioSource>();
	string _currentMusic;
	bool _voicePaused;

	// Files still to play of the rows that don't repeat a file until all have played.
	Dictionary<string, List<string>> _pools = new Dictionary<string, List<string>>();

	float _sfxVol = 1f;
	/// <summary>Scales the sounds started after it is set.</summary>
	public float sfxVol { get { return _sfxVol; } set { _sfxVol = value; } }

	float _musicVol = 1f;
	/// <summary>Scales the music, including the track already playing.</summary>
	public float musicVol
	{
		get { return _musicVol; }
		set
		{
			_musicVol = value;
			if (_musicSource != null) _musicSource.volume = value;
		}
	}

	/// <summary>True while a voice line plays or is paused.</summary>
	public bool voicePlaying { get { return _voicePaused || (_voiceSource != null && _voiceSource.isPlaying); } }

	void Awake ()
	{
		_instance = this;
	}

	public void init ()
	{
		_musicSource = gameObject.AddComponent<AudioSource>();
		_musicSource.volume = _musicVol;
		_voiceSource = gameObject.AddComponent<AudioSource>();
	}

	public void SetSoundsDirectories (string inSoundDir, string inVoiceDir)
	{
		_soundDir = inSoundDir;
		_voiceDir = inVoiceDir;
	}

	/// <summary>
	/// Plays a music track by clip name. The track already set is left playing, not restarted.
	/// </summary>
	public void setMusic (string inMusicName, bool inLoop)
	{
		if (inMusicName == _currentMusic) return;
		_currentMusic = inMusicName;
		_musicSource.Stop();
		_musicSource.clip = findClip(inMusicName, DSAssets.instance != null ? DSAssets.instance.musicClips : null, _soundDir, 0f);
		_musicSource.loop = inLoop;
		_musicSource.volume = _musicVol;
		_musicSource.Play();
	}

	/// <summary>
	/// Plays a row of the sound table on a sound channel (-1: the first free one). A voice row plays as
	/// a voice line; a row marked stopIfVoicePlaying is skipped while a voice plays.
	/// </summary>
	public void playSoundByName (DSound inSound, int inChannel = -1, int inVolume = 1)
	{
		if (inSound.isVO)
		{
			PlayVoice(inSound.id, inChannel);
			return;
		}
		if (inSound.stopIfVoicePlaying && voicePlaying) return;

		string file = pickFile(inSound);
		if (file == null) return;

		AudioSource source = getChannel(inChannel);
		source.Stop();
		source.clip = findClip(file, DSAssets.instance != null ? DSAssets.instance.soundClips : null, _soundDir, 0f);
		source.loop = false;
		source.volume = inSound.volume * inVolume * _sfxVol;
		source.Play();
	}

	/// <summary>
	/// Plays a voice line by its sound table id (an id that is not in the table names the clip itself).
	/// A line already playing is kept unless inInterrupt. The voice has its own source: every caller
	/// passes channel -1.
	/// </summary>
	public void PlayVoice (string inSoundId, int inChannel = -1, bool inInterrupt = false)
	{
		if (voicePlaying && !inInterrupt) return;

		Sound row = UnitySheetsData.Sound[inSoundId];
		float volume = 1f;
		string file = inSoundId;
		if (row != null)
		{
			file = pickFile(row);
			volume = row.volume;
		}
		if (file == null) return;
		playVoiceClip(file, inSoundId, volume);
	}

	/// <summary>Plays a voice clip by its name, interrupting the line that plays.</summary>
	public void PlayVoiceSound (string inSoundId)
	{
		playVoiceClip(inSoundId, inSoundId, 1f);
	}

	public void StopVoice ()
	{
		_voiceSource.Stop();
		_voicePaused = false;
	}

	public void PauseVoice ()
	{
		if (!_voiceSource.isPlaying) return;
		_voiceSource.Pause();
		_voicePaused = true;
	}

	public void UnPauseVoice ()
	{
		if (!_voicePaused) return;
		_voiceSource.UnPause();
		_voicePaused = false;
	}

	/// <summary>
	/// Starts a voice clip and, with subtitles on, hands the sound id's subtitle row to the subtitle
	/// panel, formatted for the current language.
	/// </summary>
	void playVoiceClip (string inFile, string inSoundId, float inVolume)
	{
		DSubtitles subs = UnitySheetsData.Subtitles[inSoundId];

		_voiceSource.Stop();
		_voiceSource.clip = findClip(inFile, DSAssets.instance != null ? DSAssets.instance.voClips : null, _voiceDir, subs != null ? subs.duration : 0f);
		_voiceSource.loop = false;
		_voiceSource.volume = inVolume * (UserDataManager.PrimaryUser != null ? GE_Settings.narrationVol : 1f);
		_voiceSource.Play();
		_voicePaused = false;

		if (subs != null && GE_Settings.subtitlesEnabled && UIO_Subtitles.Instance != null)
		{
			subs.GetFormattedContent(DTranslation.currentLanguage);
			UIO_Subtitles.Instance.Setup(subs);
		}
	}

	/// <summary>
	/// A clip by name from the list, else from the folder; a missing clip is silence of the given length.
	/// </summary>
	AudioClip findClip (string inName, List<AudioClip> inList, string inDir, float inMissingLength)
	{
		AudioClip clip = null;
		if (inList != null) clip = inList.Find(c => c != null && c.name == inName);
		if (clip == null) clip = Resources.Load<AudioClip>(inDir + "/" + inName);
		if (clip == null)
		{
			clip = new AudioClip();
			clip.name = inName;
			clip.length = inMissingLength;
		}
		return clip;
	}

	/// <summary>
	/// One of the row's files at random (its alternates when none of its files has a clip here). A row
	/// that doesn't repeat draws from a pool of files not yet played, refilled once empty if refillPool;
	/// null when the pool is spent.
	/// </summary>
	string pickFile (DSound inSound)
	{
		string[] files = inSound.files;
		if (inSound.alternateFiles.Length > 0 && !hasAnyClip(files, inSound.isVO) && hasAnyClip(inSound.alternateFiles, inSound.isVO))
		{
			files = inSound.alternateFiles;
		}
		if (files.Length == 0) return null;
		if (!inSound.nonRepeatPlay) return files[Random.Range(0, files.Length)];

		List<string> pool;
		if (!_pools.TryGetValue(inSound.id, out pool))
		{
			pool = new List<string>(files);
			_pools[inSound.id] = pool;
		}
		if (pool.Count == 0)
		{
			if (!inSound.refillPool) return null;
			pool.AddRange(files);
		}
		int i = Random.Range(0, pool.Count);
		string file = pool[i];
		pool.RemoveAt(i);
		return file;
	}

	bool hasAnyClip (string[] inFiles, bool inVoice)
	{
		List<AudioClip> list = DSAssets.instance == null ? null : inVoice ? DSAssets.instance.voClips : DSAssets.instance.soundClips;
		foreach (string f in inFiles)
		{
			if (list != null && list.Exists(c => c != null && c.name == f)) return true;
			if (Resources.Load<AudioClip>((inVoice ? _voiceDir : _soundDir) + "/" + f) != null) return true;
		}
		return false;
	}

	AudioSource getChannel (int inChannel)
	{
		if (inChannel < 0)
		{
			foreach (AudioSource s in _channels)
			{
				if (!s.isPlaying) return s;
			}
			inChannel = _channels.Count;
		}
		while (_channels.Count <= inChannel) _channels.Add(gameObject.AddComponent<AudioSource>());
		return _channels[inChannel];
	}
}
