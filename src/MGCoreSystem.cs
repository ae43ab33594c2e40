using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Base of the app's systems (the app, the menu system, the engine): a UI camera, objects made
/// under the system, sub-systems made from prefabs, and the current screen, which gets the frame's
/// touches and mouse presses through handleUserInput.
/// </summary>
public class MGCoreSystem : MonoBehaviour
{
	protected Camera _uiCamera;
	protected MGUIScreenBase _currentScreen;

	Dictionary<int, Vector3> _touchPositions = new Dictionary<int, Vector3>();
	Vector3 _mousePosition;

	public Camera uiCam { get { return _uiCamera; } }

	/// <summary>Makes the system's orthographic UI camera.</summary>
	public virtual void init()
	{
		GameObject cameraObj = new GameObject("uiCamera");
		cameraObj.transform.SetParent(transform, false);
		_uiCamera = cameraObj.AddComponent<Camera>();
		_uiCamera.orthographic = true;
	}

	public virtual void Update()
	{
	}

	public T createObj<T>(string inName) where T : MGBaseObject
	{
		return MGUIObject.setupObj<T>(new GameObject(inName), transform, null);
	}

	public T createObj<T>(Transform inPrefab) where T : MGBaseObject
	{
		return MGUIObject.setupObj<T>(Instantiate(inPrefab).gameObject, transform, null);
	}

	public MGUIObject createSprite(string inSpriteName)
	{
		return MGUIObject.makeSprite<MGUIObject>(inSpriteName, transform, null);
	}

	/// <summary>Instantiates the prefab under this system and inits its system.</summary>
	public T addSubSystem<T>(Transform inPrefab) where T : MGCoreSystem
	{
		Transform t = Instantiate(inPrefab);
		t.SetParent(transform, false);
		T system = t.GetComponent<T>();
		if (system == null)
		{
			system = t.gameObject.AddComponent<T>();
		}
		system.init();
		return system;
	}

	public void removeSubSystem(MGCoreSystem inSystem)
	{
		inSystem.destruct();
	}

	public void destruct()
	{
		Destroy(gameObject);
	}

	public virtual void openUIScreen<T>(string customInputVal = "") where T : MGUIScreenBase
	{
		openScreenOfType(typeof(T), customInputVal);
	}

	public virtual void openUIScreen(Type inScreenClass, string customInputVal = "")
	{
		openScreenOfType(inScreenClass, customInputVal);
	}

	/// <summary>Closes the current screen (through its outro when it has one) and builds the new one.</summary>
	void openScreenOfType(Type inScreenClass, string inCustomInputVal)
	{
		if (_currentScreen != null)
		{
			_currentScreen.closeScreen();
		}
		GameObject screenObj = new GameObject(inScreenClass.Name);
		screenObj.transform.SetParent(transform, false);
		// current before it is built: screens reach it through getCurrentScreen while arranging
		_currentScreen = (MGUIScreenBase)screenObj.AddComponent(inScreenClass);
		_currentScreen.build(this, inCustomInputVal);
	}

	public MGUIScreenBase getCurrentScreen()
	{
		return _currentScreen;
	}

	/// <summary>
	/// Hands the frame's touches (or, without touches, the left mouse button) to the open current
	/// screen. True when the screen used the input.
	/// </summary>
	public virtual bool handleUserInput()
	{
		bool used = false;
		if (Input.touchCount > 0)
		{
			foreach (Touch touch in Input.touches)
			{
				Vector3 p = touch.position;
				Vector3 last;
				if (!_touchPositions.TryGetValue(touch.fingerId, out last))
				{
					last = p;
				}
				_touchPositions[touch.fingerId] = p;
				if (_currentScreen == null || !_currentScreen.isOpen)
				{
					continue;
				}
				switch (touch.phase)
				{
					case TouchPhase.Began:
						used |= _currentScreen.handleDown(touch.fingerId, p);
						break;
					case TouchPhase.Moved:
						used |= _currentScreen.handleMoved(p - last, touch.fingerId, p);
						break;
					case TouchPhase.Ended:
					case TouchPhase.Canceled:
						_touchPositions.Remove(touch.fingerId);
						used |= _currentScreen.handleUp(touch.fingerId, p);
						break;
				}
			}
			return used;
		}

		Vector3 m = Input.mousePosition;
		Vector3 moved = m - _mousePosition;
		_mousePosition = m;
		if (_currentScreen == null || !_currentScreen.isOpen)
		{
			return false;
		}
		if (Input.GetMouseButtonDown(0))
		{
			used = _currentScreen.handleDown(-1, m);
		}
		else if (Input.GetMouseButton(0))
		{
			if (moved != Vector3.zero)
			{
				used = _currentScreen.handleMoved(moved, -1, m);
			}
		}
		else if (Input.GetMouseButtonUp(0))
		{
			used = _currentScreen.handleUp(-1, m);
		}
		return used;
	}
}
