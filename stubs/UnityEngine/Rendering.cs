// Stand-in for Unity's rendering and physics components: Mesh, MeshFilter, MeshRenderer, Material, Shader,
// Texture, Texture2D, AudioClip, AudioSource, Camera, Light, Collider, BoxCollider. Nothing draws; they hold their data.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		Vector3[] _vertices = new Vector3[0];
		public Vector3[] vertices { get { return (Vector3[])_vertices.Clone(); } set { _vertices = (Vector3[])value.Clone(); } }
		Vector2[] _uv = new Vector2[0];
		public Vector2[] uv { get { return (Vector2[])_uv.Clone(); } set { _uv = (Vector2[])value.Clone(); } }
		Color[] _colors = new Color[0];
		public Color[] colors { get { return (Color[])_colors.Clone(); } set { _colors = (Color[])value.Clone(); } }
		int[] _triangles = new int[0];
		/// <summary>
		/// Unity rejects a triangles array whose indices point past the vertex count, but this stub
		/// stores any array as given.
		/// </summary>
		public int[] triangles { get { return (int[])_triangles.Clone(); } set { _triangles = (int[])value.Clone(); } }
		public int vertexCount { get { return _vertices.Length; } }
		public Bounds bounds { get; private set; }
		public void RecalculateBounds()
		{
			if (_vertices.Length == 0) { bounds = new Bounds(); return; }
			Vector3 min = _vertices[0], max = _vertices[0];
			foreach (Vector3 v in _vertices)
			{
				min = new Vector3(Math.Min(min.x, v.x), Math.Min(min.y, v.y), Math.Min(min.z, v.z));
				max = new Vector3(Math.Max(max.x, v.x), Math.Max(max.y, v.y), Math.Max(max.z, v.z));
			}
			bounds = new Bounds((min + max) * 0.5f, max - min);
		}
		/// <summary>
		/// The body is empty here, so normals are never computed. Unity's RecalculateNormals
		/// derives them from the triangles.
		/// </summary>
		public void RecalculateNormals() { }
		internal Mesh Copy()
		{
			Mesh m = (Mesh)MemberwiseClone();
			m.destroyed = false;
			return m;
		}
	}

	public sealed class MeshFilter : Component
	{
		Mesh _shared, _own;
		public Mesh sharedMesh { get { return _own ?? _shared; } set { _shared = value; _own = null; } }
		// as in Unity, reading mesh gives this filter its own copy of the shared mesh
		public Mesh mesh
		{
			get
			{
				if (_own == null && _shared != null) { _own = _shared.Copy(); _own.name = _shared.name + " Instance"; }
				return _own;
			}
			set { _own = value; }
		}
		internal override Component CloneComponent()
		{
			MeshFilter f = (MeshFilter)base.CloneComponent();
			f._shared = _own ?? _shared;
			f._own = null;
			return f;
		}
	}

	public class MeshRenderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; }
		public bool receiveShadows { get; set; } = true;
		public Rendering.ShadowCastingMode shadowCastingMode { get; set; } = Rendering.ShadowCastingMode.On;
		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				TMPro.TextMeshPro tmp = GetComponent<TMPro.TextMeshPro>();
				if (tmp != null) return new Bounds(transform.position, new Vector3(tmp.preferredWidth * Math.Abs(s.x), tmp.preferredHeight * Math.Abs(s.y), 0f));
				MeshFilter f = GetComponent<MeshFilter>();
				if (f == null || f.sharedMesh == null) return new Bounds(transform.position, Vector3.zero);
				f.sharedMesh.RecalculateBounds();
				Vector3 size = f.sharedMesh.bounds.size;
				// The size is the mesh's bounds scaled by lossyScale only, so rotation is ignored.
				// Unity's Renderer.bounds instead encloses the rotated mesh in world space.
				return new Bounds(transform.TransformPoint(f.sharedMesh.bounds.center), new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)));
			}
		}
	}

	public class Shader : Object
	{
		static readonly Dictionary<string, float> globals = new Dictionary<string, float>();
		/// <summary>
		/// This always returns a new Shader with the given name, whereas Unity's Shader.Find gives
		/// null for a shader it cannot find.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
		public static void SetGlobalFloat(string name, float value) { globals[name] = value; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public Shader shader { get; set; }
		public Color color { get; set; } = Color.white;
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source)
		{
			shader = source.shader; color = source.color; name = source.name;
			foreach (var kv in source.floats) floats[kv.Key] = kv.Value;
			foreach (var kv in source.textures) textures[kv.Key] = kv.Value;
		}
		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0f; }
		public void SetTexture(string name, Texture value) { textures[name] = value; }
		public Texture GetTexture(string name) { return textures.TryGetValue(name, out Texture t) ? t : null; }
	}

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	/// <summary>Keeps only a name and a length: there is no sound output.</summary>
	public sealed class AudioClip : Object
	{
		public float length { get; set; }
	}

	/// <summary>Plays nothing: it counts its clip's length in unscaled time (audio ignores timeScale), paused or not.</summary>
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		float startTime = -1f, pausedAt = -1f;
		public bool isPlaying { get { return startTime >= 0f && pausedAt < 0f && clip != null && (loop || Time.unscaledTime - startTime < clip.length); } }
		public void Play() { startTime = Time.unscaledTime; pausedAt = -1f; }
		public void Stop() { startTime = pausedAt = -1f; }
		public void Pause() { if (isPlaying) pausedAt = Time.unscaledTime; }
		public void UnPause() { if (pausedAt >= 0f) { startTime += Time.unscaledTime - pausedAt; pausedAt = -1f; } }
	}

	public sealed class Camera : Behaviour
	{
		public bool orthographic { get; set; } = true;
		public float orthographicSize { get; set; } = 5f;
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public float depth { get; set; }
		/// <summary>Orthographic projection from pixels (origin bottom left) to world units.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			// The orthographic flag is never read: both conversions here always use the
			// orthographic projection. Unity projects in perspective when orthographic is false.
			float h = orthographicSize * 2f, w = h * aspect;
			Vector3 local = new Vector3((position.x / Screen.width - 0.5f) * w, (position.y / Screen.height - 0.5f) * h, position.z);
			return transform.position + transform.rotation * local;
		}
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			float h = orthographicSize * 2f, w = h * aspect;
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((local.x / w + 0.5f) * Screen.width, (local.y / h + 0.5f) * Screen.height, local.z);
		}
	}

	public sealed class Light : Behaviour
	{
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		/// <summary>World-space box (axis-aligned, rotation ignored).</summary>
		public override Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.TransformPoint(center), new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)));
			}
		}
	}
}

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}
