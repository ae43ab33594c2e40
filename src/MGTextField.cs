/*
 * Wraps a TextMeshPro component on a container object nested under a parent object; both are
 * created by the first build that passes its unchanged-text check. build applies font, size, text,
 * alignment and pivot, and sizes the text rectangle to its preferred size, or to a fixed width
 * with wrapping. It then writes 14.5 to the parent and reports the preferred size times 14.5 in _w
 * and _h. The settings given to build are stored so setString can rebuild with them; most other
 * setters write straight to the component and need build to have created it first.
 */
using UnityEngine;

using UnityEngine.UI;
using TMPro;
public class MGTextField : MGUIObject
{
	public enum hAlign
	{

		left,
		center,
		right

	}
	public enum vAlign
	{

		top,
		center,
		bottom

	}
	//FontAsset Container
	public static TMP_FontAsset defaultFontAsset;
	//Variables

	MGUIObject _tmParent;
	MGUIObject _tmContainer;
	TextMeshPro _tmPro;
	hAlign _hAlign = hAlign.center;
	vAlign _vAlign = vAlign.center;
	float _fontSize = 12;
	public static Color defaultColor = Color.black;
	public static float defaultLineSpacing = -20;
	/// <summary>
	/// Starts at 0 and changes only through setLineSpacing; build reapplies it on every rebuild.
	/// </summary>
	float lineSpacing;
	float fieldWidthLimit;
	TMP_FontAsset fontAsset;
	/// <summary>
	/// Holds the last color given to build or setColor, or null when build got none, so that
	/// setString passes the same color again.
	/// </summary>
	Color? color = Color.black;
	string _currentString = string.Empty;
	//Properties
	public string currentString
	{
		get { return _currentString; }
	}
	public void setTMPAlignment(TextAlignmentOptions inOption)
	{
		if (_tmPro != null)
		{
			_tmPro.alignment = inOption;
		}
	}

	public TextMeshPro tmpObj
	{

		get { return _tmPro; }

	}

	public float rendererWidth
	{
		get
		{
			// World-space width taken from the renderer bounds; it is -1 before build has created
			// the container or when the container has no MeshRenderer.
			if (_tmContainer != null && _tmContainer.gameObject.GetComponent<MeshRenderer>() != null)
			{
				return _tmContainer.gameObject.GetComponent<MeshRenderer>().bounds.size.x ;
			}
			return -1;
		}
	}

	public float containerWidth
	{
		get
		{
			if (_tmContainer != null && _tmContainer.gameObject.GetComponent<MeshRenderer>() != null)
			{
				// The text rectangle's own width, in the component's local units rather than the
				// renderer's world bounds.
				return _tmPro.rectTransform.rect.width;
			}
			return -1;
		}
	}

	public float rendererHeight
	{
		get
		{
			if (_tmContainer != null && _tmContainer.gameObject.GetComponent<MeshRenderer>() != null)
			{
				return _tmContainer.gameObject.GetComponent<MeshRenderer>().bounds.size.y ;
			}
			return -1;
		}
	}
	//Functions
	public void build(string inString, hAlign inHAlign, vAlign inVAlign, float inSize, TMP_FontAsset inFont = null, Color? inColor = null, float inFieldWidthLimit = 0.0f)
	{

		//Only change certain things if String Changed (the shown text included)
		if (_currentString == inString && (_tmPro == null || _tmPro.text == inString))
		{
			// A repeated call with the same text returns here even if alignment, size, font or
			// color differ. Example: a first call with an empty string matches the initial
			// _currentString while no component exists, so nothing is built.
			return;
		}
		_currentString = inString;

		//Create containers if null
		if (_tmContainer == null && _tmParent == null)
		{
			_tmParent = createObj<MGUIObject>("tmParent");
			_tmContainer = createObj<MGUIObject>("tmContainer");
			_tmContainer.transform.parent = _tmParent.transform;
		}


		//Store Variables
		_hAlign = inHAlign;
		_vAlign = inVAlign;

		//Set Size
		_fontSize = inSize;

		//Add text pro
		if (_tmPro == null)
		{
			_tmPro = _tmContainer.gameObject.AddComponent<TextMeshPro>();

		}

		// Without an explicit font, the current font is kept when it is one of the two DSAssets
		// fonts and is otherwise replaced by defaultFontAsset.
		if (inFont != null)
		{
			_tmPro.font = inFont;
		}
		else if (_tmPro.font != DSAssets.FontLink.BlenderHeavy &&
							_tmPro.font != DSAssets.FontLink.BlenderMedium)
		{
			_tmPro.font = defaultFontAsset;
		}

		_tmPro.fontSize = inSize;
		_tmPro.text = inString;
		_tmPro.lineSpacing = lineSpacing;

		// Combinations with vAlign.bottom match no branch and leave the alignment as it was.
		if (inHAlign == hAlign.center && inVAlign == vAlign.center)
		{

			_tmPro.alignment = TextAlignmentOptions.Center;
		}
		else
		{
			if (inHAlign == hAlign.center && inVAlign == vAlign.top)
			{
				_tmPro.alignment = TextAlignmentOptions.Top;
			}
			if (inHAlign == hAlign.left && inVAlign == vAlign.center)
			{
				_tmPro.alignment = TextAlignmentOptions.MidlineLeft;
			}
			if (inHAlign == hAlign.left && inVAlign == vAlign.top)
			{
				_tmPro.alignment = TextAlignmentOptions.TopLeft;
			}

			if (inHAlign == hAlign.right && inVAlign == vAlign.center)
			{
				_tmPro.alignment = TextAlignmentOptions.MidlineRight;
			}
			if (inHAlign == hAlign.right && inVAlign == vAlign.top)
			{
				_tmPro.alignment = TextAlignmentOptions.TopRight;
			}

		}


		_tmPro.autoSizeTextContainer = true;
		_tmPro.Rebuild(CanvasUpdate.PreRender);


		fieldWidthLimit = inFieldWidthLimit;
		color = inColor;
		// May be null; setString then passes null again and the font rule above applies once more.
		fontAsset = inFont;
		//Used to limit the width of very long texts to create word wrapping material
		if (fieldWidthLimit > 0)
		{

			_tmPro.enableWordWrapping = true;
			_tmPro.rectTransform.sizeDelta = new Vector3(fieldWidthLimit, _tmPro.preferredHeight);
			_tmPro.rectTransform.sizeDelta = new Vector3(fieldWidthLimit, _tmPro.preferredHeight);
		}
		else
		{
			_tmPro.rectTransform.sizeDelta = new Vector3(_tmPro.preferredWidth, _tmPro.preferredHeight);

			_tmPro.rectTransform.sizeDelta = new Vector3(_tmPro.preferredWidth, _tmPro.preferredHeight);
			_tmPro.enableWordWrapping = false;
		}

		// Uses the same 14.5 factor that is written to _tmParent.s below.
		_w = _tmPro.preferredWidth * 14.5f;
		_h = _tmPro.preferredHeight * 14.5f;

		_tmParent.s = 14.5f;

		RectTransform rt = _tmPro.GetComponent<RectTransform>();
		if (rt != null)
		{
			// Pivot follows alignment: left gives x 0 and right gives x 1; top gives y 0 and
			// bottom gives y 1; anything else gives 0.5.
			float pivotX = 0.5f;
			float pivotY = 0.5f;
			if (inHAlign == hAlign.left)
			{
				pivotX = 0f;
			}
			if (inHAlign == hAlign.right)
			{
				pivotX = 1;
			}
			if (inVAlign == vAlign.top)
			{
				pivotY = 0f;
			}
			if (inVAlign == vAlign.bottom)
			{
				pivotY = 1;
			}
			rt.pivot = new Vector2(pivotX, pivotY);
		}

		if (inColor != null)
		{
			_tmPro.color = inColor.Value;
		}
	}

	public void SetMargins(Vector4 margin)
	{
		_tmPro.margin = margin;
		_tmPro.SetAllDirty();
	}

	public void ToggleAutoFontSize(bool active)
	{
		_tmPro.enableAutoSizing = active;
		// Auto sizing and word wrapping are always set opposite to each other.
		_tmPro.enableWordWrapping = !active;
	}
	public override void setColor(Color inColor)
	{
		if (_tmPro != null)
		{
			color = inColor;
			_tmPro.color = inColor;
		}
	}

	internal Color getColor(Color? fallbackColor = null)
	{
		if (_tmPro != null)
		{
			return _tmPro.color;
			
		}
		else if (fallbackColor != null)
			return fallbackColor.Value;
		else
			return Color.white;
	}

	public void setString(string inString)
	{
		build(inString, _hAlign, _vAlign, _fontSize, fontAsset, color, fieldWidthLimit);
	}

	public void setString(string inString, bool dontRebuild)
	{
		if (dontRebuild)
		{
			// Changes only the shown text; _currentString keeps its old value, so a later build
			// with that old string still rebuilds because _tmPro.text now differs.
			_tmPro.text = inString;
		}
		else
		{
			setString(inString);
		}
	}


	public void setSpacing(float spacingAmount)
	{
		_tmPro.characterSpacing = spacingAmount;
	}

	public void setLineSpacing(float spacingAmount)
	{
		lineSpacing = spacingAmount;
		_tmPro.lineSpacing = spacingAmount;
	}

	public void setTextSize(float inSize)
	{
		 // Stored even before build so that the next setString picks it up.
		 _fontSize = inSize;
		if (_tmPro != null)
		{
			_tmPro.fontSize = inSize;
			_tmParent.ly = 0.0f;
		}
	}

	public void setFont (TMP_FontAsset inFont)
	{
		fontAsset = inFont;
		if (_tmPro != null)
		{
			_tmPro.font = inFont;
			_tmParent.ly = 0.0f;
		}
	}
	public override void Update()
	{
		base.Update();
		if (_tmPro != null)
		{
			
		}
	}
}
