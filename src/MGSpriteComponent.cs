using UnityEngine;

/// <summary>
/// Shows an atlas sprite on its object's quad and steps through its frames: framerate is frames
/// advanced per 1/60 s, and the animation wraps when loopAnimation is set, else holds the last.
/// </summary>
public class MGSpriteComponent : MonoBehaviour
{
	public float framerate;
	public bool loopAnimation;

	MGSpriteBlueprint _spriteData;
	int _currentFrame;
	float _framePosition;

	public MGSpriteBlueprint spriteData { get { return _spriteData; } }
	public int frames { get { return _spriteData != null ? _spriteData.frames.Length : 0; } }

	/// <summary>Builds a quad of the sprite's size (corners top left, top right, bottom left, bottom right).</summary>
	public void setSprite(MGSpriteBlueprint inSprite)
	{
		_spriteData = inSprite;
		float hw = inSprite.width * 0.5f;
		float hh = inSprite.height * 0.5f;
		Mesh mesh = new Mesh();
		mesh.name = inSprite.name;
		mesh.vertices = new Vector3[] { new Vector3(-hw, hh, 0f), new Vector3(hw, hh, 0f), new Vector3(-hw, -hh, 0f), new Vector3(hw, -hh, 0f) };
		mesh.uv = new Vector2[4];
		mesh.colors = new Color[] { Color.white, Color.white, Color.white, Color.white };
		mesh.triangles = new int[] { 0, 1, 2, 1, 3, 2 };
		mesh.RecalculateBounds();
		GetComponent<MeshFilter>().mesh = mesh;
		setCurrentFrame(0);
	}

	/// <summary>Shows frame inFrame; frames the sprite does not have are ignored.</summary>
	public void setCurrentFrame(int inFrame)
	{
		if (_spriteData == null || inFrame < 0 || inFrame >= _spriteData.frames.Length)
		{
			return;
		}
		_currentFrame = inFrame;
		_framePosition = inFrame;
		Mesh mesh = GetComponent<MeshFilter>().mesh;
		// a mesh rebuilt by MGMeshUtil (sliced, stretched) keeps its own UVs
		if (mesh.uv.Length != 4)
		{
			return;
		}
		Rect r = _spriteData.frames[inFrame];
		mesh.uv = new Vector2[] { new Vector2(r.x, r.y + r.height), new Vector2(r.x + r.width, r.y + r.height), new Vector2(r.x, r.y), new Vector2(r.x + r.width, r.y) };
	}

	void Update()
	{
		if (framerate <= 0f || frames < 2)
		{
			return;
		}
		_framePosition += framerate * MGTime.deltaTimeUI * 60f;
		if (_framePosition >= frames)
		{
			_framePosition = loopAnimation ? _framePosition % frames : frames - 1;
		}
		int frame = Mathf.FloorToInt(_framePosition);
		if (frame != _currentFrame)
		{
			float position = _framePosition;
			setCurrentFrame(frame);
			_framePosition = position;
		}
	}
}
