// Stand-in for the Rewired input plugin: players with named buttons and axes (and their previous-frame values)
// and a joystick count, all set by the host.
using System.Collections.Generic;

namespace Rewired
{
	public enum ControllerType { Keyboard, Mouse, Joystick, Custom }

	public class Player
	{
		readonly Dictionary<string, bool> buttons = new Dictionary<string, bool>(), prevButtons = new Dictionary<string, bool>();
		readonly Dictionary<string, float> axes = new Dictionary<string, float>(), prevAxes = new Dictionary<string, float>();
		public int id { get; }
		internal Player(int id) { this.id = id; }

		public bool GetButton(string actionName) { return buttons.TryGetValue(actionName, out bool b) && b; }
		public bool GetButtonDown(string actionName) { return GetButton(actionName) && !(prevButtons.TryGetValue(actionName, out bool b) && b); }
		public float GetAxis(string actionName) { return axes.TryGetValue(actionName, out float v) ? v : 0f; }
		public float GetAxisPrev(string actionName) { return prevAxes.TryGetValue(actionName, out float v) ? v : 0f; }

		// host side
		public void SetButton(string actionName, bool down) { buttons[actionName] = down; }
		public void SetAxis(string actionName, float value) { axes[actionName] = value; }
		internal void EndFrame()
		{
			prevButtons.Clear(); foreach (var kv in buttons) prevButtons[kv.Key] = kv.Value;
			prevAxes.Clear(); foreach (var kv in axes) prevAxes[kv.Key] = kv.Value;
		}
	}

	public static class ReInput
	{
		public sealed class PlayerHelper
		{
			internal readonly List<Player> players = new List<Player>();
			public IList<Player> AllPlayers { get { return players; } }
			public Player GetPlayer(int playerId) { return players[playerId]; }
		}

		public sealed class ControllerHelper
		{
			public int joystickCount { get; internal set; }
			public int GetControllerCount(ControllerType controllerType)
			{
				return controllerType == ControllerType.Joystick ? joystickCount : controllerType == ControllerType.Custom ? 0 : 1;
			}
		}

		public static PlayerHelper players { get; private set; }
		public static ControllerHelper controllers { get; private set; }
		static ReInput() { Reset(); }

		// host side
		public static void SetJoystickCount(int count) { controllers.joystickCount = count; }
		/// <summary>
		/// The previous-frame values move on only when the host calls this; Rewired updates them
		/// itself each frame, so here GetButtonDown stays true until EndFrame runs.
		/// </summary>
		internal static void EndFrame() { foreach (Player p in players.players) p.EndFrame(); }
		internal static void Reset()
		{
			players = new PlayerHelper();
			// Always four players, whereas Rewired builds its players from its Input Manager
			// setup.
			for (int i = 0; i < 4; i++) players.players.Add(new Player(i));
			controllers = new ControllerHelper();
		}
	}
}
