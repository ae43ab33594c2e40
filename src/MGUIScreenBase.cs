using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Base of the screens. An MGCoreSystem builds a screen (init, createScreenArrangement, openScreen);
/// closeScreen runs the outro (updateOutro on _outroTimer) when _useScreenOutro is set, and closed
/// destroys it. Holds the layout values in UI units and the screen's tap targets (interactions),
/// fired from touches and the mouse through the UI camera.
/// </summary>
public class MGUIScreenBase : MGObjectContainer
{
	// Half the height of the UI camera's view in UI units (its orthographic size).
	const float viewHalfHeight = 768f;
	// Aspect the layout is made for; narrower screens scale the UI down.
	const float designAspect = 16f / 9f;

	static float _leftBorder, _rightBorder, _topBorder, _bottomBorder, _uiScale = 1f;
	static float _lineHeight = 100f;

	public static float leftBorder { get { return _leftBorder; } }
	public static float rightBorder { get { return _rightBorder; } }
	public static float topBorder { get { return _topBorder; } }
	public static float bottomBorder { get { return _bottomBorder; } }
	public static float screenWidth { get { return _rightBorder - _leftBorder; } }
	public static float uiScale { get { return _uiScale; } }
	public static float lineHeight { get { return _lineHeight; } set { _lineHeight = value; } }
	public static float leftPadding { get { return GetScaled(300f); } }
	public static float lineGap { get { return GetScaled(20f); } }
	public static float headerHeight { get { return GetScaled(300f); } }
	public static float gridLineLeft { get { return leftPadding; } }
	public static float geoSquareScale { get { return _uiScale; } }

	// Font sizes, as DSAssets has them.
	public static float FS_B2 { get { return DSAssets.FS_B2; } }
	public static float FS_H05 { get { return DSAssets.FS_H05; } }
	public static float FS_H2 { get { return DSAssets.FS_H2; } }
	public static float FS_H3 { get { return DSAssets.FS_H3; } }
	public static float FS_H4 { get { return DSAssets.FS_H4; } }

	static MGUIScreenBase()
	{
		calculateViewPortScale();
	}

	/// <summary>
	/// Borders of the visible area around the centre, from the screen's aspect: the height is fixed,
	/// the width follows. uiScale is 1 from 16:9 up and shrinks with narrower screens.
	/// </summary>
	public static void calculateViewPortScale()
	{
		float aspect = (float)Screen.width / Screen.height;
		_topBorder = viewHalfHeight;
		_bottomBorder = -viewHalfHeight;
		_rightBorder = viewHalfHeight * aspect;
		_leftBorder = -_rightBorder;
		_uiScale = Mathf.Min(1f, aspect / designAspect);
	}

	public static float GetScaled(float inVal)
	{
		return inVal * _uiScale;
	}

	protected bool _useScreenOutro;
	protected float _outroTimer;
	protected float _screenTimer;
	protected SCREEN_STATE _screenState = SCREEN_STATE.closed;
	protected string _customInputVal = string.Empty;
	// Interactions by their collider's name (pad presses look them up by the focused object), and
	// all of them in order for pointer hits.
	protected Dictionary<string, MGUIInteraction> _interactions = new Dictionary<string, MGUIInteraction>();
	List<MGUIInteraction> _interactionList = new List<MGUIInteraction>();
	Dictionary<int, MGUIInteraction> _pressed = new Dictionary<int, MGUIInteraction>();
	MGCoreSystem _coreSystem;

	public bool requiresSolidClearFlag { get; set; }
	public string customInputVal { get { return _customInputVal; } }
	public bool isOpen { get { return _screenState == SCREEN_STATE.open; } }

	public bool is4By3AspectRatio
	{
		get { return Mathf.Round((float)Screen.width / Screen.height) == 1; }
	}

	/// <summary>Called by the core system that opens the screen.</summary>
	internal void build(MGCoreSystem inSystem, string inCustomInputVal)
	{
		_coreSystem = inSystem;
		_customInputVal = inCustomInputVal;
		init();
		createScreenArrangement();
		openScreen();
	}

	protected virtual void createScreenArrangement()
	{
	}

	public virtual void openScreen()
	{
		_screenTimer = 0f;
		_outroTimer = 0f;
		setState(SCREEN_STATE.open);
	}

	/// <summary>Closes an open screen, through its outro when it uses one.</summary>
	public void closeScreen()
	{
		if (_screenState != SCREEN_STATE.open)
		{
			return;
		}
		if (_useScreenOutro)
		{
			_outroTimer = 0f;
			setState(SCREEN_STATE.closing);
		}
		else
		{
			setState(SCREEN_STATE.closed);
		}
	}

	/// <summary>Runs each frame while closing; a screen without its own outro closes at once.</summary>
	protected virtual void updateOutro()
	{
		setState(SCREEN_STATE.closed);
	}

	protected virtual void setState(SCREEN_STATE inNewState)
	{
		_screenState = inNewState;
		if (inNewState == SCREEN_STATE.closed)
		{
			destructObjects();
			Destroy(gameObject);
		}
	}

	/// <summary>Destroys the screen's objects and forgets its interactions.</summary>
	public virtual void destructObjects()
	{
		for (int i = 0; i < transform.childCount; i++)
		{
			Destroy(transform.GetChild(i).gameObject);
		}
		_interactions.Clear();
		_interactionList.Clear();
		_pressed.Clear();
	}

	public override void Update()
	{
		base.Update();
		if (_screenState == SCREEN_STATE.open)
		{
			_screenTimer += MGTime.deltaTimeUI;
		}
		else if (_screenState == SCREEN_STATE.closing)
		{
			_outroTimer += MGTime.deltaTimeUI;
			updateOutro();
		}
	}

	/// <summary>
	/// Makes inObj a tap target: it gets a box collider (scaled by inColliderScale) and inMethod is
	/// called with the interaction when inPhase happens on it (all, the default: every phase, as the
	/// selector stack's rows and the level select's icons read currentPhase).
	/// </summary>
	public void setObjectInteraction(MGUIObject inObj, Action<MGUIInteraction> inMethod, MGUIInteraction.interactionPhase inPhase = MGUIInteraction.interactionPhase.all, float inColliderScale = 1, string inStringVal = "", int inIntVal = 0)
	{
		BoxCollider collider = inObj.addCustomBoxCollider();
		collider.size = collider.size * inColliderScale;

		MGUIInteraction interaction = new MGUIInteraction();
		interaction.parentObj = inObj;
		interaction.methodCall = inMethod;
		interaction.phase = inPhase;
		interaction.stringVal = inStringVal;
		interaction.intVal = inIntVal;

		_interactionList.RemoveAll(i => i.parentObj == inObj);
		_interactionList.Add(interaction);
		_interactions[collider.name] = interaction;
	}

	/// <summary>The nearest interaction whose object's collider holds the screen point.</summary>
	MGUIInteraction hitInteraction(Vector3 inScreenPosition)
	{
		if (_coreSystem == null || _coreSystem.uiCam == null)
		{
			return null;
		}
		Vector3 p = _coreSystem.uiCam.ScreenToWorldPoint(inScreenPosition);
		MGUIInteraction hit = null;
		float hitZ = float.MaxValue;
		foreach (MGUIInteraction interaction in _interactionList)
		{
			if (interaction.parentObj == null || !interaction.parentObj.gameObject.activeInHierarchy)
			{
				continue;
			}
			BoxCollider collider = interaction.parentObj.GetComponentInChildren<BoxCollider>();
			if (collider == null || !collider.enabled)
			{
				continue;
			}
			Bounds b = collider.bounds;
			if (Mathf.Abs(p.x - b.center.x) <= b.size.x * 0.5f && Mathf.Abs(p.y - b.center.y) <= b.size.y * 0.5f && b.center.z <= hitZ)
			{
				hit = interaction;
				hitZ = b.center.z;
			}
		}
		return hit;
	}

	/// <summary>A press: fires down on the object under it. True when it hit one.</summary>
	public virtual bool handleDown(int tID, Vector3 tPosition)
	{
		MGUIInteraction hit = hitInteraction(tPosition);
		if (hit == null)
		{
			return false;
		}
		_pressed[tID] = hit;
		hit.fire(MGUIInteraction.interactionPhase.down);
		return true;
	}

	/// <summary>A drag: true while the press that moves started on an object.</summary>
	public virtual bool handleMoved(Vector3 tVec, int tID, Vector3 tPosition)
	{
		return _pressed.ContainsKey(tID);
	}

	/// <summary>A release: up on the pressed object when still over it, else upOutside.</summary>
	public virtual bool handleUp(int tID, Vector3 tPosition)
	{
		MGUIInteraction pressed;
		if (!_pressed.TryGetValue(tID, out pressed))
		{
			return false;
		}
		_pressed.Remove(tID);
		if (hitInteraction(tPosition) == pressed)
		{
			pressed.fire(MGUIInteraction.interactionPhase.up);
		}
		else
		{
			pressed.fire(MGUIInteraction.interactionPhase.upOutside);
		}
		return true;
	}

	/// <summary>x of grid line inIndex: six columns between the left and right grid margins.</summary>
	public float GetGridLine(int inIndex)
	{
		return gridLineLeft + inIndex * (screenWidth - 2f * gridLineLeft) / 6f;
	}

	/// <summary>Puts inObj at inTarget's position plus the offsets.</summary>
	public void pin(MGBaseObject inObj, MGBaseObject inTarget, float inOffsetX, float inOffsetY)
	{
		inObj.x = inTarget.x + inOffsetX;
		inObj.y = inTarget.y + inOffsetY;
	}

	/// <summary>Lines inObj's edge up with inTarget's.</summary>
	public void align(MGBaseObject inObj, MGBaseObject inTarget, OBJ_ALIGN inAlign)
	{
		if (inAlign == OBJ_ALIGN.left)
		{
			inObj.x = inTarget.borderLeft + inObj.w2;
		}
	}
}
