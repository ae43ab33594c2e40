// Stand-in for Unity's static services: Debug (to the console), Input (set by the host), Screen, Application,
// QualitySettings, SystemInfo, Cursor, RenderSettings, Resources, LayerMask, and the inspector attributes and enums.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
		public int tapCount { get; set; }
	}

	public static class Input
	{
		static HashSet<KeyCode> keys = new HashSet<KeyCode>(), prevKeys = new HashSet<KeyCode>();
		static bool mouse, prevMouse;
		static Touch[] _touches = new Touch[0];
		public static Vector3 mousePosition { get; private set; }
		public static int touchCount { get { return _touches.Length; } }
		public static Touch[] touches { get { return (Touch[])_touches.Clone(); } }
		public static Touch GetTouch(int index) { return _touches[index]; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !prevKeys.Contains(key); }
		/// <summary>
		/// Only button 0 is tracked, so other buttons always read false here. Unity reports each
		/// button.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && mouse; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouse && !prevMouse; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !mouse && prevMouse; }

		// host side
		public static void SetKey(KeyCode key, bool down) { if (down) keys.Add(key); else keys.Remove(key); }
		public static void SetMouse(Vector3 position, bool button0) { mousePosition = position; mouse = button0; }
		public static void SetTouches(params Touch[] touches) { _touches = touches; }
		internal static void EndFrame() { prevKeys = new HashSet<KeyCode>(keys); prevMouse = mouse; }
		internal static void Reset() { keys.Clear(); prevKeys.Clear(); mouse = prevMouse = false; _touches = new Touch[0]; mousePosition = Vector3.zero; }
	}

	public struct Resolution
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public static class Screen
	{
		public static int width { get; set; } = 1920;
		public static int height { get; set; } = 1080;
		public static float dpi { get; set; } = 96f;
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; }
		public static string version { get; set; } = "1.0";
		public static string persistentDataPath { get; set; } = Path.Combine(Directory.GetCurrentDirectory(), "data");
		/// <summary>
		/// Only logs; Unity opens the link.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
		/// <summary>
		/// Only logs and raises a host flag; Unity's Quit ends the player.
		/// </summary>
		public static void Quit() { Debug.Log("Application.Quit"); UnityHost.quitRequested = true; }
		/// <summary>The machine's language: that of the current UI culture (Unknown where none of Unity's).</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentUICulture;
				if (culture.TwoLetterISOLanguageName == "zh")
					return culture.Name.Contains("Hant") || culture.Name.EndsWith("TW") || culture.Name.EndsWith("HK") || culture.Name.EndsWith("MO") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
				while (!culture.IsNeutralCulture && culture.Parent != culture) culture = culture.Parent;
				SystemLanguage language;
				return Enum.TryParse(culture.EnglishName, out language) ? language : SystemLanguage.Unknown;
			}
		}
	}

	public enum SystemLanguage { English, Spanish, Chinese, ChineseSimplified, ChineseTraditional, German, Russian, Portuguese, French, Japanese, Korean, Unknown }

	public static class QualitySettings
	{
		internal const int defaultLevel = 2;
		static int level = defaultLevel;
		public static string[] names { get; } = { "Low", "Medium", "High" };
		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index) { level = Mathf.Clamp(index, 0, names.Length - 1); }
	}

	public static class SystemInfo
	{
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class RenderSettings
	{
		public static Color ambientLight { get; set; }
	}

	public static class Resources
	{
		static Dictionary<string, Object> assets = new Dictionary<string, Object>();
		/// <summary>Host side: makes an asset loadable by path.</summary>
		public static void Register(string path, Object asset) { assets[path] = asset; }
		public static T Load<T>(string path) where T : Object { return assets.TryGetValue(path, out Object o) ? o as T : null; }
		/// <summary>
		/// Unloads nothing, unlike Unity.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(1, null); }
		internal static void Reset() { assets.Clear(); }
	}

	public struct LayerMask
	{
		static readonly List<string> layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		/// <summary>
		/// An unknown name is added and given a new index here; Unity returns -1 for it.
		/// </summary>
		public static int NameToLayer(string layerName)
		{
			int i = layers.IndexOf(layerName);
			if (i >= 0) return i;
			layers.Add(layerName);
			return layers.Count - 1;
		}
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class HeaderAttribute : Attribute { public readonly string header; public HeaderAttribute(string header) { this.header = header; } }
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class SpaceAttribute : Attribute { public readonly float height; public SpaceAttribute(float height) { this.height = height; } }

	public enum KeyCode { None, Backspace, Tab, Return, Escape, Space, UpArrow, DownArrow, RightArrow, LeftArrow, LeftControl, LeftShift }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
	public enum HideFlags { None = 0, HideAndDontSave = 61 }
}

namespace UnityEngine.EventSystems
{
	/// <summary>Imported by CodeConverter.cs; none of its types are used.</summary>
	public interface IEventSystemHandler { }
}

namespace gs.api
{
	/// <summary>Imported by two screens; none of its types are used.</summary>
	public interface IApi { }
}
