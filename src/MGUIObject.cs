using UnityEngine;
using TMPro;

/// <summary>
/// A display object that makes children (objects, sprites, texts) and animates: each animation
/// step eases position, rotation, scale or colour over its duration after its delay, through its
/// curve when given, and steps run in the order they were added.
/// </summary>
public class MGUIObject : MGBaseObject
{
	// The object that created this one, and the screen it belongs to.
	protected MGUIObject _parentContainer;
	protected MGUIScreenBase _uiScreen;

	/// <summary>Width before scaling.</summary>
	public float baseW { get { return _w; } }

	/// <summary>
	/// Puts a new or instantiated GameObject under inParent, gives it the component T (kept if it
	/// has one), reads its mesh size and calls init and secondaryInit.
	/// </summary>
	internal static T setupObj<T>(GameObject inObj, Transform inParent, MGUIObject inContainer) where T : MGBaseObject
	{
		inObj.transform.SetParent(inParent, false);
		T obj = inObj.GetComponent<T>();
		if (obj == null)
		{
			obj = inObj.AddComponent<T>();
		}
		obj.measureMesh();
		MGUIObject uiObj = obj as MGUIObject;
		if (uiObj != null && inContainer != null)
		{
			uiObj._parentContainer = inContainer;
			uiObj._uiScreen = inContainer as MGUIScreenBase;
			if (uiObj._uiScreen == null)
			{
				uiObj._uiScreen = inContainer._uiScreen;
			}
		}
		obj.init();
		obj.secondaryInit();
		return obj;
	}

	/// <summary>A sprite object: a quad the size of the atlas sprite (or of the placeholder).</summary>
	internal static T makeSprite<T>(string inSpriteName, Transform inParent, MGUIObject inContainer) where T : MGUIObject
	{
		GameObject go = new GameObject(inSpriteName);
		go.AddComponent<MeshFilter>();
		go.AddComponent<MeshRenderer>();
		go.AddComponent<MGSpriteComponent>().setSprite(MGAtlasLoader.getSprite(inSpriteName));
		return setupObj<T>(go, inParent, inContainer);
	}

	public MGBaseObject createObj(string inName)
	{
		return createObj<MGBaseObject>(inName);
	}

	public T createObj<T>(string inName) where T : MGBaseObject
	{
		return setupObj<T>(new GameObject(inName), transform, this);
	}

	public T createObj<T>(Transform inPrefab, Transform inParent = null) where T : MGBaseObject
	{
		Transform t = Instantiate(inPrefab);
		return setupObj<T>(t.gameObject, inParent != null ? inParent : transform, this);
	}

	public MGUIObject createSprite(string inSpriteName)
	{
		return createSprite<MGUIObject>(inSpriteName);
	}

	public T createSprite<T>(string inSpriteName) where T : MGUIObject
	{
		return makeSprite<T>(inSpriteName, transform, this);
	}

	/// <summary>A text field built with these values; no colour means MGTextField.defaultColor.</summary>
	public MGTextField createText(string inString, float inSize, MGTextField.hAlign inHAlign, MGTextField.vAlign inVAlign = MGTextField.vAlign.center, Color? inColor = null, TMP_FontAsset font = null, float inFieldWidthLimit = 0, int syncOffset = 0)
	{
		MGTextField text = createObj<MGTextField>(inString);
		Color color = inColor != null ? inColor.Value : MGTextField.defaultColor;
		text.build(inString, inHAlign, inVAlign, inSize, font, color, inFieldWidthLimit);
		text._currentColor = color;
		return text;
	}

	/// <summary>
	/// Eases each given channel from its first value to its second. A missing first value is the
	/// value when the step starts; a missing second value is the value now.
	/// </summary>
	public void addAnimationStep(Vector3? fromPos, Vector3? toPos, Vector3? fromRot, Vector3? toRot, Vector3? fromScale, Vector3? toScale, Color? fromColor, Color? toColor, float duration, float? delay = null, AnimationCurve curve = null)
	{
		AnimationStep step = new AnimationStep();
		if (fromPos != null || toPos != null)
		{
			step.fromPos = fromPos;
			step.toPos = toPos != null ? toPos : transform.position;
		}
		if (fromRot != null || toRot != null)
		{
			step.fromRot = fromRot;
			step.toRot = toRot != null ? toRot : transform.localEulerAngles;
		}
		if (fromScale != null || toScale != null)
		{
			step.fromScale = fromScale;
			step.toScale = toScale != null ? toScale : transform.localScale;
		}
		if (fromColor != null || toColor != null)
		{
			step.fromColor = fromColor;
			step.toColor = toColor != null ? toColor : _currentColor;
		}
		step.duration = duration;
		step.delay = delay != null ? delay.Value : 0f;
		step.curve = curve;
		_animationSteps.Add(step);
	}

	/// <summary>Eases the colour from its value when the step starts to color.</summary>
	public void addAnimationStep(Color color, float duration, float? delay, AnimationCurve curve)
	{
		addAnimationStep(null, null, null, null, null, null, null, color, duration, delay, curve);
	}

	/// <summary>Eases the world position from fromPos to toPos.</summary>
	public void addAnimationStep(Vector3 fromPos, Vector3 toPos, float duration, float delay, AnimationCurve DSCurve)
	{
		addAnimationStep(fromPos, toPos, null, null, null, null, null, null, duration, delay, DSCurve);
	}

	/// <summary>Moves the object from its place plus offset back to its place.</summary>
	public void addPositionOffsetAnimation(Vector3 offset, float duration, float delay = 0, AnimationCurve setCurve = null)
	{
		addAnimationStep(null, null, null, null, null, null, null, null, duration, delay, setCurve);
		AnimationStep step = _animationSteps[_animationSteps.Count - 1];
		step.localPos = true;
		step.toPos = transform.localPosition;
		step.fromPos = transform.localPosition + offset;
	}

	/// <summary>Scales the object from its scale when the step starts to scale.</summary>
	public void addScaleAnimation(Vector3 scale, float duration, float? delay, AnimationCurve curve)
	{
		addAnimationStep(null, null, null, null, null, scale, null, null, duration, delay, curve);
	}

	/// <summary>Fades from transparent up to inColor.</summary>
	public void fadeUp(Color inColor, float duration)
	{
		Color clear = inColor;
		clear.a = 0f;
		addAnimationStep(null, null, null, null, null, null, clear, inColor, duration);
	}

	/// <summary>A box collider (the one it has, else a new one) of the object's unscaled size, for interactions.</summary>
	public virtual BoxCollider addCustomBoxCollider()
	{
		BoxCollider collider = GetComponent<BoxCollider>();
		if (collider == null)
		{
			collider = gameObject.AddComponent<BoxCollider>();
		}
		ResetColliderSize();
		return collider;
	}

	public virtual void ResetColliderSize()
	{
		BoxCollider collider = GetComponent<BoxCollider>();
		if (collider != null)
		{
			collider.size = new Vector3(_w, _h, 1f);
		}
	}
}
