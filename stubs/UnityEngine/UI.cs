// Stand-in for Unity's UI components (UnityEngine.UI: Text, Image, RawImage) and the immediate-mode GUI calls:
// they keep their values; nothing draws.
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

	public enum CanvasUpdate { Prelayout, Layout, PostLayout, PreRender, LatePreRender }
}
