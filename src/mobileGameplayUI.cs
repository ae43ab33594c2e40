/*
 * Controller for the mobile gameplay overlay: it holds the two virtual joysticks and their
 * selectable layouts, and offers debug actions. Those actions show or hide the overlay, flip
 * renderers or scripts under the engine, set the quality level, change user data and open or reset
 * achievements. Awake stores the static instance, hides the debug panel and applies config 0, so
 * stickConfigs needs at least one entry and joySticks at least two.
 */
using UnityEngine;
using UnityEngine.UI;

public class mobileGameplayUI : MonoBehaviour
{
	/// <summary>
	/// Set in Awake; a later instance replaces an earlier one, and ToggleGameplayUI throws if no
	/// instance has woken yet.
	/// </summary>
	private static mobileGameplayUI _instance;

	public mobileVirtualJoystick[] joySticks;
	public StickConfig[] stickConfigs;
	/// <summary>
	/// Indexed without a bounds check, so an out-of-range configId throws on read.
	/// </summary>
	public StickConfig currentStickConfig { get { return stickConfigs[configId]; } }
	public int configId;

	public GameObject uiContainer;
	public GameObject debugPanel;

	public Text txtConfig;
	public Text txtRadius;
	public Text txtDeadZone;

	public GameObject[] playerBars;

	public static mobileGameplayUI Instance { get { return _instance; } }
	
	private void Awake()
	{
		_instance = this;

		ToggleDebugPanel(false);
		SelectStickConfig(0);
	}

	public Vector2 GetJoystickVector (int id)
	{
		return joySticks[id].GetStickVector();
	}

	public void SelectStickConfig (int id)
	{
		configId = id;
		// Joystick 0 takes redRect and joystick 1 takes blueRect. Init scales them by the current
		// screen size, so selecting again picks up a new resolution.
		joySticks[0].Init(currentStickConfig.redRect);
		joySticks[1].Init(currentStickConfig.blueRect);

		txtConfig.text = "CONFIG: " + id;
		txtRadius.text = "RADIUS: " + currentStickConfig.stickRadius;
		txtDeadZone.text = "DEADZONE: " + currentStickConfig.deadzoneRadius;
	}

	public static void ToggleGameplayUI(bool isActive)
	{
		_instance.uiContainer.SetActive(isActive);
	}

	public void ToggleDebugPanel (bool active)
	{
		debugPanel.gameObject.SetActive(active);	
	}

	public void UnlockAllLevels()
	{
		UserDataManager.PrimaryUser.SetInt("UnlockAllLevels", 1);
	}

	public void ClearUserData ()
	{
		UserDataManager.PrimaryUser.ClearData();
		UserDataManager.SaveUserData();
	}

	public void TogglePlayerBars (bool active)
	{
		foreach (GameObject obj in playerBars)
		{
			obj.SetActive(active);
		}
	}

	public void ToggleRenderers ()
	{
		GE_Engine engine = GE_Engine.instance;
		if (engine != null)
		{
			// Each call flips every renderer, inactive children included, so one already disabled
			// becomes enabled.
			foreach (MeshRenderer r in engine.GetComponentsInChildren<MeshRenderer>(true))
			{
				r.enabled = !r.enabled;
			}
		}
	}

	public void ToggleScripts ()
	{
		GE_Engine engine = GE_Engine.instance;
		if (engine != null)
		{
			foreach (MonoBehaviour r in engine.GetComponentsInChildren<MonoBehaviour>(true))
			{
				// This flips the engine object's own scripts as well as its children's, each one
				// individually.
				r.enabled = !r.enabled;
			}
		}
	}

	public void SetQualityLevel (int level)
	{
		QualitySettings.SetQualityLevel(level);
	}

	public void ShowAchievements ()
	{
		SA_Singleton<GooglePlayManager>.Instance.ShowAchievementsUI();
	}

	public void ResetAchievements ()
	{
		SA_Singleton<GooglePlayManager>.Instance.ResetAllAchievements();
	}

	/// <summary>
	/// Rects are fractions of the screen. Only deadzoneRadius is read by the joystick, while
	/// stickRadius is only displayed.
	/// </summary>
	[System.Serializable]
	public struct StickConfig
	{
		public float stickRadius;
		public float deadzoneRadius;

		public Rect redRect;
		public Rect blueRect;
	}
}
