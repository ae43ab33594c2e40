/*
 * Holds the inspector links to fonts, prefabs, meshes, materials, decals, hats and colors. init
 * sets the singleton and starts InitRoutine, which copies each link group into a static field,
 * builds the per-color decal lists, loads UI atlases and sets text defaults. After one frame it
 * marks the assets initialised. DSAssets also keeps a name-keyed cache of runtime materials, which
 * AppMain clears when returning to the menu.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class FontLink
{
	public TMPro.TMP_FontAsset BlenderHeavy;
	public TMPro.TMP_FontAsset BlenderMedium;
	public TMPro.TMP_FontAsset NotoSansCJKjp;
	public TMPro.TMP_FontAsset NotoSansCJKkr;
	public TMPro.TMP_FontAsset NotoSansCJKsc;
	public TMPro.TMP_FontAsset NotoSansCJKtc;
	public TMPro.TMP_FontAsset DejaVuSans;

	/// <summary>
	/// Matching is exact and case-sensitive, and any unknown name falls back to BlenderMedium. For
	/// example, "blenderHeavy" gives BlenderHeavy, but "BlenderHeavy" or "blenderheavy" gives
	/// BlenderMedium.
	/// </summary>
	public TMPro.TMP_FontAsset GetFont(string fontName)
	{
		switch(fontName)
		{
			case "blenderMedium":
				return BlenderMedium;
			case "blenderHeavy":
				return BlenderHeavy;
			case "NotoSansCJKjp":
				return NotoSansCJKjp;
			case "NotoSansCJKkr":
				return NotoSansCJKkr;
			case "NotoSansCJKsc":
				return NotoSansCJKsc;
			case "NotoSansCJKtc":
				return NotoSansCJKtc;
			case "DejaVuSans":
				return DejaVuSans;
			default:
				return BlenderMedium;
		}
	}
}

[System.Serializable]
public class CorePrefabLink
{
	public Transform menuSystem;
	public Transform engine;
	public Transform roomCam;
}

[System.Serializable]
public class PlayerPrefabLink
{
  public Transform playerRed;
  public Transform playerBlue;
  public Transform playerYellow;
  public Transform playerGreen;
}

[System.Serializable]
public class LevelObjectPrefabLink
{
	public Transform holoCube;
	public Transform tripRay;
	public Transform telePad;
	public Transform faceRandomizer;
	public Transform horizontalBeamer;
	public Transform tripWireEmitterModel;
	public Transform verticalBeamer;
	public Transform hatBeamer;
	public Transform pressurePlate;	
	public Transform goalCircle;
	public Transform floorSpike;
	public Transform floorSpikeModel;
	public Transform pushBlock;
	public Transform pushBlock2Way;
	public Transform trapDoor;
	public Transform movingTileModel;
	public Transform shield1X;
	public Transform shield2X;
	public Transform shield4X;
	public Transform finalLevelTrigger;
	public Transform decalSelector;
	public Transform hatPickup;
}

[System.Serializable]
public class LevelSolidPrefabLink
{
	public Transform levelBlock_1x1_01;
	public Transform levelBlock_1x1_02;
	public Transform levelBlock_1x1_03;
	public Transform levelBlock_1x1_04;
	public Transform levelBlock_1x1_05;
	public Transform levelBlock_1x1_06;
	public Transform levelBlock_1x1_07;
	public Transform levelBlock_1x1_08;
	public Transform levelBlock_1x1_09;
	public Transform levelBlock_1x1_10;
	public System.Collections.Generic.List<Transform> levelNumDecals;
}

[System.Serializable]
public class SceneryPrefabLink
{
	public Transform worldFloor;
	public Transform outerWallA;
	public Transform outerWallB;
	public Transform outerWallC;
	public Transform outerWallD;
	public Transform outerWallE;
	public Transform outerWallF;
	[Space(10)]
	public Transform cableRail_0;
	public Transform cableRail_1;
	public Transform cableRail_2;
	public Transform cableRail_3;
	public Transform cableRail_4;
	public Transform cableRail_5;
}

[System.Serializable]
public class UIPrefabs
{
	public Transform UIDeathRoom;
	public Transform GeoSquare;
	public Transform Line45;
	public Transform Line45Thick;
	public Transform MaskingPlane;
	public Transform PlayerLight;
	public Transform UIBotStack;
	// Sprite names read by the save indicator, roster items and notification banner.
	public string Loader = "Loader", gControllerButtonXboxA = "gControllerButtonXboxA", gCrownIcon = "gCrownIcon", gDangerStrip = "gDangerStrip";
}

[System.Serializable]
public class FXPrefabLink
{
	public Transform playerGibsExploder;
	public Transform flareLight;
	public Transform teleFX;
	public Transform winBeam;
	public Transform finalLight;
	public Transform pushBlockFX;
}

[System.Serializable]
public class EditorPrefabLink
{
	public Transform editorPressurePlate;
	public Transform editorFloorSpike;	
}

[System.Serializable]
public class MeshLink
{
	public Mesh offsetEditorMesh;
	public Mesh wallCubeA;
	public Mesh wallCubeB;
	public Mesh wallCubeC;
	public Mesh floorCubeA;
	public Mesh floorCubeB;
	public Mesh floorCubeC;
	public Mesh floorCubeD;
}

[System.Serializable]
public class MaterialLink
{
	public Material particleBeamMaterial;
	public Material particleBeamMaterialTrip;
	public Material flareRed;
	public Material flareBlue;
	public Material flareYellow;
	public Material flareGreen;
}

[System.Serializable]
public class BotDecalsLink
{
	public List<BotDecal> botDecals;

	public List<Texture> redDecals;
	public List<Texture> blueDecals;
	public List<Texture> yellowDecals;
	public List<Texture> greenDecals;

	/// <summary>
	/// Rebuilds the four lists from scratch, so a second call does not duplicate entries. It sorts
	/// botDecals in place by index, so list order follows index. switchExclusive decals are left
	/// out entirely, and a decal allowed for several colors appears in each of those lists,
	/// possibly at different positions.
	/// </summary>
	public void Init()
	{
		redDecals = new List<Texture>();
		blueDecals = new List<Texture>();
		yellowDecals = new List<Texture>();
		greenDecals = new List<Texture>();

		botDecals.Sort(delegate(BotDecal x, BotDecal y) {
			return x.index.CompareTo(y.index);
		});

		foreach(BotDecal decal in botDecals)
		{
			if(decal.switchExclusive == true)continue;
			if(decal.allowRed)redDecals.Add(decal.texture);
			if(decal.allowBlue)blueDecals.Add(decal.texture);
			if(decal.allowYellow)yellowDecals.Add(decal.texture);
			if(decal.allowGreen)greenDecals.Add(decal.texture);			
		}
	}

	/// <summary>
	/// index is a position in the filtered list for that color, not BotDecal.index. A negative or
	/// too-large index gives null, and any color other than red, blue or yellow uses the green
	/// list.
	/// </summary>
	public Texture GetDecal(int index, INTERACTION_COLOR color)
	{
		if(index >= 0)
		{
			switch(color)
			{
				case INTERACTION_COLOR.red:
					return redDecals.Count > index ? redDecals[index] : null;
				case INTERACTION_COLOR.blue:
					return blueDecals.Count > index ? blueDecals[index] : null;
				case INTERACTION_COLOR.yellow:
					return yellowDecals.Count > index ? yellowDecals[index] : null;
				default:
					return greenDecals.Count > index ? greenDecals[index] : null;				
			}
		}		
		return null;		
	}

	public int Count(int userId, INTERACTION_COLOR color)
	{
		int completedDecals = UserDataManager.GetInt(userId, "secretsFound", 0);
		int decalCount = 0;	
		switch(color)
		{
			case INTERACTION_COLOR.red:
				decalCount = redDecals.Count;
				break;
			case INTERACTION_COLOR.blue:
				decalCount = blueDecals.Count;
				break;
			case INTERACTION_COLOR.yellow:
				decalCount = yellowDecals.Count;
				break;
			default:
				decalCount = greenDecals.Count;
				break;
		}
		// Subtracts the secrets still missing out of 10. With 14 red decals and 3 secrets found,
		// this gives 14 - 7 = 7. With 8 decals and none found, it gives -2.
		return decalCount - (10 - completedDecals);
	}
}


[System.Serializable]
public class BotDecal
{
	public int index;
	public bool allowRed = true;
	public bool allowBlue = true;
	public bool allowYellow = true;
	public bool allowGreen = true;	
	public bool switchExclusive;
	public Texture texture;
}


[System.Serializable]
public class HatLink
{
	[SerializeField]
	private Hat[] hats;

	/// <summary>
	/// Reads the serialized array directly, so it counts every entry, including any with a null
	/// prefab.
	/// </summary>
	public int hatCount
	{
		get{return hats.Length;}
	}	

	public Transform GetHat(int index)
	{
		// Out-of-range indices return null rather than throwing.
		if(index < 0 || index >= hats.Length)
		{
			return null;
		}

		return hats[index].hatPrefab;	
	}

	public Texture2D GetHatTexture(int index, INTERACTION_COLOR color = INTERACTION_COLOR.any )
	{
		if(index < 0 || index >= hats.Length)
		{
			return null;
		}

		switch(color)
		{
			case INTERACTION_COLOR.red:
				return hats[index].redTexture;
			case INTERACTION_COLOR.blue:
				return hats[index].blueTexture;
			case INTERACTION_COLOR.yellow:
				return hats[index].yellowTexture;
			case INTERACTION_COLOR.green:
				return hats[index].greenTexture;
			default:
				// INTERACTION_COLOR.any, the default, and any color without its own texture field
				// use the generic texture.
				return hats[index].genericTexture;
		}
	}
}

[System.Serializable]
public class Hat
{
	public Transform hatPrefab;
	public Texture2D genericTexture;
	public Texture2D redTexture;
	public Texture2D blueTexture;
	public Texture2D yellowTexture;
	public Texture2D greenTexture;
}


public class DSAssets : MonoBehaviour
{
	private static DSAssets _instance;

	public bool limitLevelsByTag;
	public string tagMask;

	public DSColors dsColors;
	/// <summary>
	/// Each pair holds the inspector field and its static copy. The statics stay null until
	/// InitRoutine runs, so static readers depend on init having been called.
	/// </summary>
	public DSAnimationValues dsAnimationValues; public static DSAnimationValues DSAnimationValues;
	public DSCurves dsCurves; public static DSCurves DSCurves;
	public FontLink fontLink; public static FontLink FontLink;
	public CorePrefabLink corePrefabs; public static CorePrefabLink CorePrefabs;
	public PlayerPrefabLink playerPrefabs; public static PlayerPrefabLink PlayerPrefabs;
	public LevelObjectPrefabLink levelObjectPrefabs; public static LevelObjectPrefabLink LevelObjectPrefabs;
	public LevelSolidPrefabLink levelSolidPrefabs; public static LevelSolidPrefabLink LevelSolidPrefabs;
	public SceneryPrefabLink sceneryPrefabs; public static SceneryPrefabLink SceneryPrefabs;
	public UIPrefabs uiPrefabs; public static UIPrefabs UIPrefabs;
	public FXPrefabLink fxPrefabs; public static FXPrefabLink FXPrefabs;
	public EditorPrefabLink editorPrefabs; public static EditorPrefabLink EditorPrefabs;
	public MeshLink meshes; public static MeshLink Meshes;
	public MaterialLink materials; public static MaterialLink Materials;
	/// <summary>
	/// Has no static copy; it is reached through instance.
	/// </summary>
	public BotDecalsLink botDecalsLink;

	public Shader botShader;
	public Shader teleportShader;
	public Shader solidShader;
	public Shader solidShaderMobile;

	public List<AudioClip> soundClips;
	public List<AudioClip> voClips;
	public List<AudioClip> musicClips;

	public static HatLink HatLink;
	
	[SerializeField]
	private HatLink hatLink;

	public static bool isInitialised
	{
		// False before init is called, and during the one-frame wait inside InitRoutine.
		get{ return _instance == null ? false : _instance._isInitialised;}
	}

	private bool _isInitialised;
	public Color[] backgroundColors;
	
	/// <summary>
	/// Materials stored here are owned by this cache: clearDynamicMaterials destroys them.
	/// </summary>
	private Dictionary<string, Material> _dynamicMaterials = new Dictionary<string, Material>();

	//Font sizes
	public static float FS_B1 = 36;
	public static float FS_B2 = 24;
	public static float FS_G1 = 196;
	public static float FS_G2 = 172;
	public static float FS_G3 = 154;
	public static float FS_G4 = 140;
	public static float FS_H0 = 110;
	public static float FS_H02 = 100;
	public static float FS_H05 = 84;
	public static float FS_H07 = 80;
	public static float FS_H1 = 72;
	public static float FS_H2 = 64;
	public static float FS_H3 = 48;
	public static float FS_H4 = 40;
	public static float FS_H5 = 30;
	public static float FS_H6 = 24;

	public void init()
	{		
		// StartCoroutine runs InitRoutine at once up to its first yield, so every static copy,
		// atlas and text default is set before init returns; only _isInitialised waits a frame.
		_instance = this;		
		StartCoroutine(InitRoutine());
	}

	public System.Collections.IEnumerator InitRoutine()
	{
		Debug.Log("Start assets init: " + Time.time);
		
		//Set DSColors static values
		DSColors.Red = dsColors.pRed;
		DSColors.Blue = dsColors.pBlue;
		DSColors.Green = dsColors.pGreen;
		DSColors.Yellow = dsColors.pYellow;
		DSColors.UIRed = dsColors.ui_red;
		DSColors.UIYellow = dsColors.ui_yellow;
		DSColors.UIBackgroundGrey = dsColors.ui_backgroundGrey;
		DSColors.UILightGrey = dsColors.ui_lightgrey;
		DSColors.UIMediumGrey = dsColors.ui_mediumgrey;
		DSColors.UIMediumDarkGrey = dsColors.ui_mediumdarkgrey;
		DSColors.UIDarkGrey = dsColors.ui_darkgrey;
		DSColors.UIDarkerGrey = dsColors.ui_darkergrey;
		DSColors.UIDarkestGrey = dsColors.ui_darkestgrey;
		DSColors.UIIrisSubtitle = dsColors.ui_irisSubtitle;
		DSColors.UIDaveSubtitle = dsColors.ui_daveSubtitle;

		//Set DSAssets static values
		FontLink = fontLink;
		CorePrefabs = corePrefabs;
		PlayerPrefabs = playerPrefabs;		
		DSAnimationValues = dsAnimationValues;
		DSCurves = dsCurves;
		LevelObjectPrefabs = levelObjectPrefabs;
		LevelSolidPrefabs = levelSolidPrefabs;
		SceneryPrefabs = sceneryPrefabs;
		UIPrefabs = uiPrefabs;
		FXPrefabs = fxPrefabs;
		EditorPrefabs = editorPrefabs;
		Meshes = meshes;		
		Materials = materials;		
		// Builds the per-color decal lists from the inspector list before anything asks for a
		// decal.
		botDecalsLink.Init();
		HatLink = hatLink;		

		//Load atlases
		new MGAtlasLoader();
		// The final two arguments give the atlas size; introLogo is the only 4096 by 4096 sheet.
		MGAtlasLoader.loadSheet("spritesheets/", "ui_01", null, 2048, 2048);
		MGAtlasLoader.loadSheet("spritesheets/", "ui_02", null, 2048, 2048);
		MGAtlasLoader.loadSheet("spritesheets/", "ui_03", null, 2048, 2048);
		MGAtlasLoader.loadSheet("spritesheets/", "introLogo", null, 4096, 4096);
		MGAtlasLoader.loadSheet("spritesheets/", "ui_credits0", null, 2048, 2048);
		MGAtlasLoader.loadSheet("spritesheets/", "ui_credits1", null, 2048, 2048);
		MGAtlasLoader.loadSheet("spritesheets/", "ui_credits2", null, 2048, 2048);
		MGAtlasLoader.loadSheet("spritesheets/", "ui_loader", null, 2048, 2048);

		//Text field defaults
		MGTextField.defaultFontAsset = fontLink.NotoSansCJKjp;
		MGTextField.defaultColor = DSColors.UIDarkerGrey;
		MGTextField.defaultLineSpacing = -20;

		// Yields one frame before the initialised flag is raised.
		yield return 0;
		_isInitialised = true;
	}	

	/// <summary>
	/// A room must have includeInBuild set. Tags matter only when limitLevelsByTag is on and tags
	/// is not null; then the room passes if roomTag contains any of the tags. An empty tags array
	/// lets every included room pass.
	/// </summary>
	private bool roomIsValid(GE_DeathRoom inRoom, string[] tags )
	{
		if(!inRoom.includeInBuild)
		{
			return false;
		}

		if(limitLevelsByTag &&tags != null)
		{
			bool hasTag = false;
			foreach(string tag in tags)
			{
				if(inRoom.roomTag.Contains(tag))
				{
					hasTag = true;
				}
			}
			if(hasTag == false && tags.Length > 0)
			{
				return false;
			}
		}
		return true;
	}

	public void clearDynamicMaterials()
	{
		// Uses DestroyImmediate on each stored material and skips entries that are already
		// destroyed, then empties the cache so names can be reused.
		foreach(var element in _dynamicMaterials)
		{
			if(element.Value != null)
			{
				DestroyImmediate(element.Value);
			}			
		}
		_dynamicMaterials.Clear();
	}

	public void addDynamicMaterial(string inName, Material inMaterial)
	{
		// A duplicate name logs an error and keeps the first material; the second is not stored,
		// so clearDynamicMaterials will not destroy it.
		if(!_dynamicMaterials.ContainsKey(inName))
		{
			_dynamicMaterials.Add(inName, inMaterial);
		}
		else
		{
			Debug.LogError("dynamic material already exists with name: " + inName);
		}		
	}

	public Material getDynamicMaterial(string inName)
	{
		// Returns null for a name that is not in the cache.
		return _dynamicMaterials.ContainsKey(inName) ? _dynamicMaterials[inName]: null;
	}

	public static DSAssets instance{ get{ return _instance;}}
}
