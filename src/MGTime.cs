using UnityEngine;

/// <summary>
/// Frame times, kept by handleTime once a frame: deltaTime is game time (0 while paused),
/// deltaTimeUI follows Unity's (scaled) time and deltaTimeUnscaled real time; neither pauses.
/// </summary>
public static class MGTime
{
	static bool _paused;
	static float _deltaTime;
	static float _deltaTimeUI;
	static float _deltaTimeUnscaled;

	public static float deltaTime { get { return _deltaTime; } }
	public static float deltaTimeUI { get { return _deltaTimeUI; } }
	public static float deltaTimeUnscaled { get { return _deltaTimeUnscaled; } }

	public static void Pause()
	{
		_paused = true;
	}

	public static void Unpause()
	{
		_paused = false;
	}

	public static void handleTime()
	{
		_deltaTimeUI = Time.deltaTime;
		_deltaTimeUnscaled = Time.unscaledDeltaTime;
		_deltaTime = _paused ? 0f : Time.deltaTime;
	}
}
