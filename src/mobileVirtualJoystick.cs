/*
 * Floating touch joystick: a touch that begins inside rect claims the stick and places the
 * background and knob at that point. The knob then follows that finger up to stickSize away until
 * the finger lifts. GetStickVector turns the offset into a vector whose length runs from 0 at the
 * dead zone's edge to 1 at the rim. Update does nothing while inactive or in the menu state, and
 * it releases a held touch while the current screen is not UI_Screen_Gameplay.
 */
using UnityEngine;
using UnityEngine.UI;

public class mobileVirtualJoystick : MonoBehaviour
{
	/// <summary>
	/// Recomputed on each read, from the on-screen gap between the background and distancePoint.
	/// </summary>
	private float stickSize { get { return Vector3.Distance(stickBG.position, distancePoint.position); } }

	/// <summary>
	/// -1 means no finger holds the stick; otherwise it holds that finger's fingerId.
	/// </summary>
	private int currentTouch = -1;

    public Rect rect;
    public Vector3 stickPosition;
    private Vector3 touchOrigin;

    public bool isActive = true;

    public RectTransform stickBG;
    public RectTransform knob;

	public Text debugText;
	public Transform distancePoint;

	void Awake()
	{
		knob.gameObject.SetActive(false);
		stickBG.gameObject.SetActive(false);
	}
	
	public void Init (Rect inRect)
	{
		// Fractions become pixels. For example, on a 1920x1080 screen, (0, 0, 0.5, 1) gives the
		// left half, 960x1080, matching touch positions measured in pixels.
		rect = new Rect(Screen.width * inRect.x, Screen.height * inRect.y, Screen.width * inRect.width, Screen.height * inRect.height);
	}
	
	public Vector2 GetStickVector ()
	{
		if (currentTouch == -1)
		{
			return Vector2.zero;
		}

		    Vector3 stickVector = Vector3.ClampMagnitude(stickPosition - touchOrigin, stickSize);

		float distance = Vector3.Distance(touchOrigin, stickPosition);
		// Compares the unclamped distance, and anything inside the dead zone gives zero.
		if (distance <= mobileGameplayUI.Instance.currentStickConfig.deadzoneRadius)
		{
			return Vector2.zero;
		}

		// Magnitude is (distance-deadzone)/(stickSize-deadzone), from 0 at the dead zone's edge. With
		// size 100 and deadzone 20, distance 60 gives 0.5 and the rim gives 1.
		return stickVector.normalized * ((stickVector.magnitude - mobileGameplayUI.Instance.currentStickConfig.deadzoneRadius) / (stickSize - mobileGameplayUI.Instance.currentStickConfig.deadzoneRadius));
	}
	
	void Update()
	{
		if (!isActive)
		{
			return;
		}

		if (AppMain.instance.currentState == MAINSTATE.menu)
		{
			return;
		}

		if (UI_MenuSystem.instance.currentScreen.GetType() != typeof(UI_Screen_Gameplay))
		{
			if (currentTouch != -1)
			{
				currentTouch = -1;
				knob.gameObject.SetActive(false);
				stickBG.gameObject.SetActive(false);
			}

			return;
		}

		if (currentTouch == -1)
		{
			// The loop does not stop at a match, so if several touches begin inside rect in one
			// frame, the last one claims the stick.
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase == TouchPhase.Began && touch.tapCount > 0)
				{
					if (rect.Contains(touch.position))
					{
						currentTouch = touch.fingerId;
						touchOrigin = stickPosition = touch.position;
						knob.gameObject.SetActive(true);
						stickBG.gameObject.SetActive(true);
						knob.position = stickBG.position = touchOrigin;
					}
				}
			}
		}
		else
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch t = Input.GetTouch(i);
				if (t.fingerId == currentTouch)
				{
					if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
					{
						currentTouch = -1;
						knob.gameObject.SetActive(false);
						stickBG.gameObject.SetActive(false);
					}
					else
					{
						Vector3 newPos = t.position;
						float distance = Vector3.Distance(newPos, touchOrigin);

						// The knob is held on the rim. For example, with stickSize 100 and the
						// finger 150 to the right of the origin, stickPosition is 100 to the
						// right.
						if (distance > stickSize)
						{
							stickPosition = touchOrigin + (newPos - touchOrigin).normalized * stickSize;
						}
						else
						{
							stickPosition = newPos;
						}

						knob.position = stickPosition;
					}
					// If the held finger is not in this frame's touches, nothing changes and the
					// stick stays claimed.
					break;
				}
			}
		}

		// Shows the held finger id and its current phase, or -1 when free.
		if (debugText != null)
		{
			if (currentTouch != -1)
			{
				string phase = string.Empty;
				foreach (Touch t in Input.touches)
				{
					if (t.fingerId == currentTouch)
					{
						phase = t.phase.ToString();
						break;
					}
				}
				debugText.text = "Finger: " + currentTouch + " Phase: " + phase;
			}
			else
			{
				debugText.text = "Finger: " + currentTouch;
			}
		}
	}
}
