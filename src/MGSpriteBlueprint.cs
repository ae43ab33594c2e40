using UnityEngine;

/// <summary>One atlas sprite: its size in UI units and the UV rectangle of each frame.</summary>
public class MGSpriteBlueprint
{
	public string name;
	public string sheetName;
	public float width;
	public float height;
	public Rect[] frames;

	public MGSpriteBlueprint(string inName, string inSheetName, float inWidth, float inHeight, Rect[] inFrames)
	{
		name = inName;
		sheetName = inSheetName;
		width = inWidth;
		height = inHeight;
		frames = inFrames;
	}
}
