using System;
using System.Collections.Generic;
using System.Globalization;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does what Unity does for this game. It builds the scenes (Scenes.cs), runs frames at a fixed
/// 1/60 s and reads commands from standard input, one a line:
///   key NAME            press a key (Return, Escape, Tab, UpArrow, DownArrow, LeftArrow, RightArrow, LeftControl)
///   pad ACTION [N]      press a pad button of player N (ActionX, ActionCircle, Start, Select, dpadUp, ...)
///   tap X Y             tap at screen pixel X Y (origin bottom left)
///   drag X1 Y1 X2 Y2 [S] one finger touches at X1 Y1, moves in a straight line to X2 Y2 over S seconds (0.5) and lets go
///   press NAME          click the active button whose GameObject is NAME (the mobile UI's debug panel and its actions)
///   focus on|off        the window gets or loses focus
///   joysticks N         set the number of plugged joysticks
///   kill COLOUR         the room's robot of that colour dies (red, blue, yellow, green: stands in for the room's content)
///   win [good]          the room is won; "good": with the story's good ending chosen (stands in for the room's content)
///   SECONDS             wait that many seconds (also: wait SECONDS)
///   look                print the open screen's class, its visible texts at their screen pixels and, while a room is
///                       loaded, each robot's colour and position (the stand-in for a display)
/// It ends at the end of input (once a scene load in progress is done) or on Application.Quit.
/// Arguments: "convert" runs CodeConverter.convertCode on ./objc; "subtitles" opens the subtitle checker scene.
/// </summary>
public static class Program
{
	public const float frameTime = 1f / 60f;

	public static int Main(string[] args)
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		if (args.Length > 0 && args[0] == "convert")
		{
			CodeConverter.convertCode();
			return 0;
		}
		if (args.Length > 0 && args[0] == "subtitles")
		{
			// the subtitle checker's scene: its Start checks every row in the first frame
			Scenes.SubtitleChecker();
			Frame();
			return 0;
		}
		Scenes.Register();
		UnityHost.LoadScene(0);
		Console.WriteLine("scene " + (shownScene = 0) + " loaded");
		string line;
		while (!UnityHost.quitRequested && (line = Console.ReadLine()) != null)
		{
			if (!Run(line.Trim())) Console.WriteLine("unknown command: " + line);
		}
		// let a scene load in progress finish
		for (int i = 0; i < 600 && !UnityHost.quitRequested && UnityHost.activeScene == 0; i++) Frame();
		return 0;
	}

	/// <summary>Runs one frame and shows what the loader scene displays.</summary>
	static int shownScene = -1;
	public static void Frame()
	{
		UnityHost.RunFrame(frameTime);
		if (UnityHost.activeScene != shownScene) Console.WriteLine("scene " + (shownScene = UnityHost.activeScene) + " loaded");
		Startup loader = UnityEngine.Object.FindObjectOfType<Startup>();
		if (loader != null)
			Console.WriteLine(string.Format("loader: fill {0:F3} stripes {1:F3}", loader.fill.fillAmount, loader.stripes.uvRect.x));
	}

	public static void Wait(float seconds)
	{
		for (float t = 0f; t < seconds - 1e-4f && !UnityHost.quitRequested; t += frameTime) Frame();
	}

	/// <summary>Runs one command; false when it isn't one.</summary>
	public static bool Run(string command)
	{
		string[] p = command.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0) return true;
		float seconds;
		switch (p[0])
		{
			case "key":
				if (p.Length < 2 || !Enum.TryParse(p[1], out KeyCode key)) return false;
				Input.SetKey(key, true); Frame(); Input.SetKey(key, false); Wait(0.2f);
				return true;
			case "pad":
				if (p.Length < 2) return false;
				Rewired.Player player = Rewired.ReInput.players.GetPlayer(p.Length > 2 ? int.Parse(p[2]) : 0);
				player.SetButton(p[1], true); Frame(); player.SetButton(p[1], false); Wait(0.2f);
				return true;
			case "tap":
				if (p.Length < 3) return false;
				Vector2 at = new Vector2(float.Parse(p[1]), float.Parse(p[2]));
				Touch(at, TouchPhase.Began);
				Touch(at, TouchPhase.Ended);
				Input.SetTouches(); Wait(0.2f);
				return true;
			case "drag":
				if (p.Length < 5) return false;
				Vector2 from = new Vector2(float.Parse(p[1]), float.Parse(p[2])), to = new Vector2(float.Parse(p[3]), float.Parse(p[4]));
				int frames = Mathf.Max(1, Mathf.RoundToInt((p.Length > 5 ? float.Parse(p[5]) : 0.5f) / frameTime));
				Touch(from, TouchPhase.Began);
				for (int i = 1; i <= frames; i++) Touch(from + (to - from) * ((float)i / frames), TouchPhase.Moved);
				Touch(to, TouchPhase.Ended);
				Input.SetTouches(); Wait(0.2f);
				return true;
			case "press":
				if (p.Length < 2) return false;
				Button button = Array.Find(UnityEngine.Object.FindObjectsOfType<Button>(true), b => b.name == p[1]);
				if (button == null) return false;
				if (!button.gameObject.activeInHierarchy) Console.WriteLine("button " + p[1] + " is hidden: it can't be pressed");
				else { button.onClick.Invoke(); Wait(0.2f); }
				return true;
			case "focus":
				if (p.Length < 2 || (p[1] != "on" && p[1] != "off")) return false;
				UnityHost.SetFocus(p[1] == "on"); Wait(0.2f);
				return true;
			case "joysticks":
				if (p.Length < 2) return false;
				Rewired.ReInput.SetJoystickCount(int.Parse(p[1])); Wait(0.2f);
				return true;
			case "wait":
				if (p.Length < 2 || !float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) return false;
				Wait(seconds);
				return true;
			case "look":
				Console.WriteLine(Look());
				return true;
			case "kill":
				if (p.Length < 2 || GE_Engine.instance == null || !Enum.TryParse(p[1], out INTERACTION_COLOR colour) || colour == INTERACTION_COLOR.any) return false;
				GE_Engine.instance.playerDied(colour); Wait(0.2f);
				return true;
			case "win":
				if (GE_Engine.instance == null) return false;
				if (p.Length > 1 && p[1] == "good") GE_Engine.instance.finalGoodEnding = true;
				GE_Engine.instance.roomWon(); Wait(0.2f);
				return true;
		}
		if (!float.TryParse(p[0], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) return false;
		Wait(seconds);
		return true;
	}

	/// <summary>One finger (and the mouse's left button) at a point in a phase, for a frame.</summary>
	static void Touch(Vector2 at, TouchPhase phase)
	{
		Input.SetMouse(at, phase != TouchPhase.Ended);
		Input.SetTouches(new Touch { position = at, phase = phase, tapCount = 1 });
		Frame();
	}

	/// <summary>
	/// The open screen's class (AppMain's menu system's current screen), then the texts on screen with their pixel
	/// positions, then while a room is loaded its robots' colours and world positions.
	/// </summary>
	public static string Look()
	{
		List<string> lines = new List<string>();
		MGUIScreenBase screen = UI_MenuSystem.instance != null ? UI_MenuSystem.instance.getCurrentScreen() : null;
		lines.Add("screen: " + (screen != null ? screen.GetType().Name : "none"));
		foreach (TextMeshPro t in UnityEngine.Object.FindObjectsOfType<TextMeshPro>())
		{
			MeshRenderer r = t.GetComponent<MeshRenderer>();
			if (string.IsNullOrEmpty(t.text) || t.color.a <= 0.01f || (r != null && !r.enabled)) continue;
			// in screen pixels (origin bottom left, as tap takes them) when the menu's UI camera is there
			Vector3 pos = t.transform.position;
			if (UI_MenuSystem.instance != null && UI_MenuSystem.instance.uiCam != null)
			{
				pos = UI_MenuSystem.instance.uiCam.WorldToScreenPoint(pos);
				if (pos.x < 0f || pos.y < 0f || pos.x > Screen.width || pos.y > Screen.height) continue;
			}
			lines.Add(string.Format("  \"{0}\" at ({1:F0}, {2:F0})", t.text.Replace("\n", "\\n"), pos.x, pos.y));
		}
		lines.Insert(1, "texts:");
		if (GE_Engine.instance != null && GE_Engine.instance.currentRoom != null)
		{
			lines.Add("robots:");
			foreach (GE_PlayerBase robot in GE_Engine.instance.players)
			{
				Vector3 at = robot.transform.position;
				lines.Add(string.Format("  {0} at ({1:F1}, {2:F1}, {3:F1})", robot.interactionColor, at.x, at.y, at.z));
			}
		}
		return string.Join("\n", lines);
	}
}
