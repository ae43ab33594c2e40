using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base of every MG display object: world (x, y, z) and local (lx, ly, lz) position, scale, size in
/// world units, colour, and a queue of animation steps that Update runs one after another.
/// </summary>
public class MGBaseObject : MonoBehaviour
{
	// One animation step: each channel with a target eases from its start to it; a missing start
	// is read when the step begins.
	protected class AnimationStep
	{
		public Vector3? fromPos, toPos, fromRot, toRot, fromScale, toScale;
		public Color? fromColor, toColor;
		public bool localPos;
		public float duration, delay, time;
		public bool started;
		public AnimationCurve curve;
	}

	// Unscaled size: the mesh or sprite size, or what a subclass sets (MGTextField).
	protected float _w;
	protected float _h;
	protected Color _currentColor = Color.white;
	protected List<AnimationStep> _animationSteps = new List<AnimationStep>();

	bool _clearMeshOnDestruct;

	public float x
	{
		get { return transform.position.x; }
		set { Vector3 p = transform.position; p.x = value; transform.position = p; }
	}

	public float y
	{
		get { return transform.position.y; }
		set { Vector3 p = transform.position; p.y = value; transform.position = p; }
	}

	public float z
	{
		get { return transform.position.z; }
		set { Vector3 p = transform.position; p.z = value; transform.position = p; }
	}

	public float lx
	{
		get { return transform.localPosition.x; }
		set { Vector3 p = transform.localPosition; p.x = value; transform.localPosition = p; }
	}

	public float ly
	{
		get { return transform.localPosition.y; }
		set { Vector3 p = transform.localPosition; p.y = value; transform.localPosition = p; }
	}

	public float lz
	{
		get { return transform.localPosition.z; }
		set { Vector3 p = transform.localPosition; p.z = value; transform.localPosition = p; }
	}

	/// <summary>Rotation about z, in radians.</summary>
	public float rz
	{
		get { return transform.localEulerAngles.z * Mathf.Deg2Rad; }
		set { Vector3 e = transform.localEulerAngles; e.z = value * Mathf.Rad2Deg; transform.localEulerAngles = e; }
	}

	/// <summary>Uniform scale: reads sx, sets all three axes.</summary>
	public float s
	{
		get { return transform.localScale.x; }
		set { transform.localScale = new Vector3(value, value, value); }
	}

	public float sx
	{
		get { return transform.localScale.x; }
		set { Vector3 v = transform.localScale; v.x = value; transform.localScale = v; }
	}

	public float sy
	{
		get { return transform.localScale.y; }
		set { Vector3 v = transform.localScale; v.y = value; transform.localScale = v; }
	}

	public float sz
	{
		get { return transform.localScale.z; }
		set { Vector3 v = transform.localScale; v.z = value; transform.localScale = v; }
	}

	/// <summary>Width in world units; setting it sets the unscaled size (as a rebuilt mesh has).</summary>
	public virtual float w
	{
		get { return _w * Mathf.Abs(transform.lossyScale.x); }
		set { _w = value; }
	}

	public virtual float h
	{
		get { return _h * Mathf.Abs(transform.lossyScale.y); }
		set { _h = value; }
	}

	public float w2 { get { return w * 0.5f; } }
	public float h2 { get { return h * 0.5f; } }

	public float borderTop { get { return y + h2; } }
	public float borderBottom { get { return y - h2; } }
	public float borderLeft { get { return x - w2; } }
	public float borderRight { get { return x + w2; } }

	public bool renderEnabled
	{
		get
		{
			MeshRenderer r = GetComponent<MeshRenderer>();
			return gameObject.activeInHierarchy && (r == null || r.enabled);
		}
	}

	/// <summary>Set when the mesh was given vertex colours (its own copy), which destruct frees.</summary>
	public bool clearMeshOnDestruct
	{
		set { _clearMeshOnDestruct = value; }
	}

	public MGSpriteComponent sprite { get { return GetComponent<MGSpriteComponent>(); } }
	public bool hasSprite { get { return sprite != null; } }

	public Color currentColor { get { return _currentColor; } }

	/// <summary>Colours the mesh's vertices, or the material when there is no mesh.</summary>
	public virtual void setColor(Color inColor)
	{
		_currentColor = inColor;
		MeshFilter mf = GetComponent<MeshFilter>();
		if (mf != null && mf.mesh != null)
		{
			MGMeshUtil.setMeshColor(this, inColor);
			return;
		}
		MeshRenderer r = GetComponent<MeshRenderer>();
		if (r != null && r.material != null)
		{
			r.material.color = inColor;
		}
	}

	/// <summary>Reads the unscaled size from the object's mesh (itself or its first child with one).</summary>
	public void measureMesh()
	{
		MeshFilter mf = GetComponentInChildren<MeshFilter>();
		if (mf == null || mf.sharedMesh == null)
		{
			return;
		}
		mf.sharedMesh.RecalculateBounds();
		_w = mf.sharedMesh.bounds.size.x;
		_h = mf.sharedMesh.bounds.size.y;
	}

	/// <summary>Local position zero.</summary>
	public void LPZ()
	{
		transform.localPosition = Vector3.zero;
	}

	/// <summary>Destroys the object and its children.</summary>
	public virtual void destruct()
	{
		if (_clearMeshOnDestruct)
		{
			MeshFilter mf = GetComponent<MeshFilter>();
			if (mf != null && mf.mesh != null)
			{
				Destroy(mf.mesh);
			}
		}
		Destroy(gameObject);
	}

	public virtual void init()
	{
	}

	public virtual void secondaryInit()
	{
	}

	public virtual void Update()
	{
		runAnimation(MGTime.deltaTimeUI);
	}

	// Runs the first step of the queue; it is removed once its delay and duration have passed.
	void runAnimation(float dt)
	{
		if (_animationSteps.Count == 0)
		{
			return;
		}
		AnimationStep step = _animationSteps[0];
		if (step.delay > 0f)
		{
			step.delay -= dt;
			return;
		}
		if (!step.started)
		{
			step.started = true;
			if (step.fromPos == null) step.fromPos = step.localPos ? transform.localPosition : transform.position;
			if (step.fromRot == null) step.fromRot = transform.localEulerAngles;
			if (step.fromScale == null) step.fromScale = transform.localScale;
			if (step.fromColor == null) step.fromColor = _currentColor;
		}
		else
		{
			step.time += dt;
		}
		float t = step.duration > 0f ? Mathf.Clamp01(step.time / step.duration) : 1f;
		float e = step.curve != null ? step.curve.Evaluate(t) : t;

		if (step.toPos != null)
		{
			Vector3 p = Vector3.LerpUnclamped(step.fromPos.Value, step.toPos.Value, e);
			if (step.localPos) transform.localPosition = p;
			else transform.position = p;
		}
		if (step.toRot != null)
		{
			transform.localEulerAngles = Vector3.LerpUnclamped(step.fromRot.Value, step.toRot.Value, e);
		}
		if (step.toScale != null)
		{
			transform.localScale = Vector3.LerpUnclamped(step.fromScale.Value, step.toScale.Value, e);
		}
		if (step.toColor != null)
		{
			Color c = step.fromColor.Value + (step.toColor.Value - step.fromColor.Value) * e;
			setColor(c);
			// a subclass's setColor (MGTextField) may not keep the colour
			_currentColor = c;
		}
		if (t >= 1f)
		{
			_animationSteps.RemoveAt(0);
		}
	}
}
