// Stand-in for Unity's UI components (UnityEngine.UI: Text, Image, RawImage, Button) and the immediate-mode GUI
// calls: they keep their values; nothing draws.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public virtual string text { get; set; } = "";
	}

	public class Image : MonoBehaviour
	{
		public float fillAmount { get; set; } = 1f;
	}

	public class RawImage : MonoBehaviour
	{
		public Rect uvRect { get; set; } = new Rect(0f, 0f, 1f, 1f);
	}

	/// <summary>A button: a click calls what the scene wired to its onClick.</summary>
	public class Button : MonoBehaviour
	{
		public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			System.Action calls;
			public void AddListener(System.Action call) { calls += call; }
			public void Invoke() { if (calls != null) calls(); }
		}
	}

	public enum CanvasUpdate { Prelayout, Layout, PostLayout, PreRender, LatePreRender }
}

namespace UnityEngine
{
	/// <summary>Immediate-mode GUI: nothing draws and nothing is clicked, so each call gives back the value it was given.</summary>
	public static class GUI
	{
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) { return scrollPosition; }
		public static void EndScrollView() { }
		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount) { return selected; }
	}
}
