using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps the loaded sprite sheets and the sprites they hold. A sprite that no loaded sheet holds
/// gets a blank placeholder of a fixed size (the sheets' art is not part of the code).
/// </summary>
public class MGAtlasLoader
{
	public const float placeholderSize = 128f;

	public class Sheet
	{
		public string path;
		public Texture2D texture;
		public int width;
		public int height;
		public Shader shader;
	}

	static Dictionary<string, Sheet> _sheets = new Dictionary<string, Sheet>();
	static Dictionary<string, MGSpriteBlueprint> _sprites = new Dictionary<string, MGSpriteBlueprint>();

	public static Dictionary<string, Sheet> sheets { get { return _sheets; } }

	/// <summary>Registers a sheet under its name, with its texture from Resources when there is one.</summary>
	public static void loadSheet(string inPath, string inSheetName, Shader inCustomShader, int inWidth, int inHeight)
	{
		Sheet sheet = new Sheet();
		sheet.path = inPath + inSheetName;
		sheet.texture = Resources.Load<Texture2D>(sheet.path);
		sheet.width = inWidth;
		sheet.height = inHeight;
		sheet.shader = inCustomShader;
		_sheets[inSheetName] = sheet;
	}

	public static MGSpriteBlueprint getSprite(string inSpriteName)
	{
		MGSpriteBlueprint sprite;
		if (_sprites.TryGetValue(inSpriteName, out sprite))
		{
			return sprite;
		}
		return new MGSpriteBlueprint(inSpriteName, string.Empty, placeholderSize, placeholderSize, new Rect[] { new Rect(0f, 0f, 1f, 1f) });
	}
}
