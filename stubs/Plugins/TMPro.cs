// Stand-in for TextMesh Pro (TMPro): a text component that measures its text plainly (a fixed share of the
// font size per character, a line height per line) so that layout sizes are not zero. Nothing draws.
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
	public class TMP_FontAsset : UnityEngine.Object
	{
	}

	public enum TextAlignmentOptions { TopLeft, Top, TopRight, MidlineLeft, Midline, MidlineRight, Left, Center, Right }

	public class TextMeshPro : MonoBehaviour
	{
		/// <summary>Share of the font size that one character takes, and the line height in font sizes, in world units
		/// (the 3D text draws font size 10 one unit high).</summary>
		public const float charWidth = 0.05f, lineHeight = 0.12f;
		public string text { get; set; } = "";
		public TMP_FontAsset font { get; set; }
		public float fontSize { get; set; } = 36f;
		public float lineSpacing { get; set; }
		public float characterSpacing { get; set; }
		public TextAlignmentOptions alignment { get; set; } = TextAlignmentOptions.TopLeft;
		public bool autoSizeTextContainer { get; set; }
		public bool enableAutoSizing { get; set; }
		public bool enableWordWrapping { get; set; } = true;
		public Color color { get; set; } = Color.white;
		public Vector4 margin { get; set; }
		public RectTransform rectTransform { get { return (RectTransform)transform; } }

		void Awake()
		{
			if (GetComponent<MeshRenderer>() == null) gameObject.AddComponent<MeshRenderer>();
			rectTransform.sizeDelta = new Vector2(20f, 5f);
		}

		string[] Lines() { return Regex.Replace(text ?? "", "<[^>]*>", "").Split('\n'); }
		float Advance() { return fontSize * (charWidth + characterSpacing * 0.001f); }
		float LineStep() { return Math.Max(fontSize * 0.05f, fontSize * (lineHeight + lineSpacing * 0.001f)); }

		/// <summary>Width of the longest line, unwrapped.</summary>
		public float preferredWidth
		{
			get
			{
				int longest = 0;
				foreach (string l in Lines()) longest = Math.Max(longest, l.Length);
				return longest * Advance();
			}
		}

		/// <summary>Lines times line height; with word wrapping, lines wrap at the container's width.</summary>
		public float preferredHeight
		{
			get
			{
				float width = rectTransform.sizeDelta.x;
				int count = 0;
				foreach (string l in Lines())
				{
					if (!enableWordWrapping || width <= 0f) { count++; continue; }
					int perLine = Math.Max(1, (int)(width / Advance()));
					int lineLen = 0;
					count++;
					foreach (string word in l.Split(' '))
					{
						int add = lineLen == 0 ? word.Length : word.Length + 1;
						if (lineLen > 0 && lineLen + add > perLine) { count++; lineLen = word.Length; }
						else lineLen += add;
					}
				}
				return count * LineStep();
			}
		}

		public void Rebuild(CanvasUpdate update) { }
		public void SetAllDirty() { }
	}
}
