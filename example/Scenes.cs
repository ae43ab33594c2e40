/*
 * Scene-building methods that UnityHost runs by build index, plus a separate subtitle checker
 * scene. Register puts Loader at index 0 and MainScene at index 1, and Program loads index 0
 * first. Each scene makes its main object inactive, sets that object's fields and creates its
 * sibling objects, then activates it last, so its components wake with everything already set.
 * MainScene fills DSAssets with placeholder colours, curves, fonts, textures, shaders and prefabs.
 * The helpers Prefab, Geometry, Child and AddQuad give those prefabs a quad mesh and an unlit
 * material named after the object. Geometry prefabs also get a box collider.
 */
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes of the build, as the Unity editor would have placed them: scene 0 is the loader, scene 1 the main scene.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Clearing first makes Register repeatable: calling it twice still leaves two scenes, not
		// four. The order of the adds is the build index.
		UnityHost.scenes.Clear();
		UnityHost.scenes.Add(Loader);
		UnityHost.scenes.Add(MainScene);
	}

	/// <summary>Scene 0: a GameObject with Startup, its fill Image and its stripes RawImage.</summary>
	public static void Loader()
	{
		// The Canvas parent only groups fill and stripes. Startup reaches them through its fields,
		// and Program.Frame prints fill.fillAmount and stripes.uvRect.x every frame while a
		// Startup exists.
		GameObject canvas = new GameObject("Canvas");
		Image fill = new GameObject("fill").AddComponent<Image>();
		fill.transform.SetParent(canvas.transform);
		RawImage stripes = new GameObject("stripes").AddComponent<RawImage>();
		stripes.transform.SetParent(canvas.transform);
		// inspector values are set before Awake runs: the component is added to an inactive object
		GameObject go = new GameObject("Startup");
		go.SetActive(false);
		Startup startup = go.AddComponent<Startup>();
		startup.fill = fill;
		startup.stripes = stripes;
		go.SetActive(true);
	}

	/// <summary>
	/// Scene 1: the main scene. AppMain with its DSAssets (and the prefabs they link, as assets), mobileGameplayUI,
	/// DemoAssets and AudioTriggerManager. Art is blank placeholders.
	/// </summary>
	public static void MainScene()
	{
		GameObject appObj = new GameObject("AppMain");
		// The same inactive pattern as Loader. assets, defaultLanguage and displayDeathCounter are
		// set before AppMain wakes, and appObj is activated only after DemoAssets,
		// AudioTriggerManager and the mobile UI exist.
		appObj.SetActive(false);
		DSAssets assets = appObj.AddComponent<DSAssets>();
		FillAssets(assets);
		AppMain app = appObj.AddComponent<AppMain>();
		app.assets = assets;
		app.defaultLanguage = DTranslation.Language.english;
		app.displayDeathCounter = true;

		GameObject demo = new GameObject("DemoAssets");
		DemoAssets demoAssets = demo.AddComponent<DemoAssets>();
		demoAssets.screenshots = new List<Texture2D> { Tex("screenshot0"), Tex("screenshot1"), Tex("screenshot2") };
		demoAssets.uiTexture = Mat("uiTexture");
		demoAssets.demoVO = new List<AudioClip>();

		GameObject triggers = new GameObject("AudioTriggerManager");
		AudioTriggerManager atm = triggers.AddComponent<AudioTriggerManager>();
		atm.dancing = Trigger("DS_wow_dancing", -1);
		atm.carryMe = Trigger("DS_wow_carryme", -1);
		atm.explode = Trigger("DS_wow_explode", -1);
		atm.teleport = Trigger("DS_wow_teleport", -1);
		atm.pushblock = Trigger("DS_wow_pushblock", -1);
		atm.killSelf = Trigger("DS_wow_selfkill", -1);

		MobileUI();
		appObj.SetActive(true);
	}

	static AudioTrigger Trigger(string soundId, int levelNum)
	{
		return new AudioTrigger { soundId = soundId, levelNum = levelNum };
	}

	static void FillAssets(DSAssets a)
	{
		a.dsColors = new DSColors
		{
			pRed = new Color(0.92f, 0.22f, 0.2f, 1f), pBlue = new Color(0.16f, 0.5f, 0.95f, 1f),
			pYellow = new Color(1f, 0.84f, 0.1f, 1f), pGreen = new Color(0.3f, 0.85f, 0.3f, 1f),
			ui_red = new Color(0.9f, 0.15f, 0.15f, 1f), ui_yellow = new Color(1f, 0.85f, 0f, 1f),
			ui_backgroundGrey = new Color(0.93f, 0.93f, 0.93f, 1f), ui_lightgrey = new Color(0.8f, 0.8f, 0.8f, 1f),
			ui_mediumgrey = new Color(0.6f, 0.6f, 0.6f, 1f), ui_mediumdarkgrey = new Color(0.45f, 0.45f, 0.45f, 1f),
			ui_darkgrey = new Color(0.3f, 0.3f, 0.3f, 1f), ui_darkergrey = new Color(0.2f, 0.2f, 0.2f, 1f),
			ui_darkestgrey = new Color(0.1f, 0.1f, 0.1f, 1f),
			ui_irisSubtitle = new Color(0.95f, 0.4f, 0.6f, 1f), ui_daveSubtitle = new Color(0.4f, 0.7f, 1f, 1f),
		};
		a.dsAnimationValues = new DSAnimationValues
		{
			G_HorizontalOffset_A = 100f, G_HorizontalOffset_B = 200f, G_HorizontalOffset_C = 400f,
			G_EaseDuration_A = 0.3f, G_EaseDuration_B = 0.5f, G_EaseDuration_C = 0.8f,
			G_BarSpeedVertical = 0.35f,
			LS_LevelTitleOffset = 150f, LS_StripeDuration = 1.2f, LS_FieldDuration = 0.6f,
			C_StartX = -303f,
		};
		// every curve eases from 0 to 1 over one second
		DSCurves c = new DSCurves();
		// GetFields with no binding flags lists only public fields, so any non-public curve keeps
		// its default. Each field gets its own new curve, so editing one curve never changes
		// another.
		foreach (FieldInfo f in typeof(DSCurves).GetFields())
			if (f.FieldType == typeof(AnimationCurve)) f.SetValue(c, AnimationCurve.EaseInOut(0f, 0f, 1f, 1f));
		a.dsCurves = c;
		a.fontLink = new FontLink
		{
			BlenderHeavy = Font("BlenderHeavy"), BlenderMedium = Font("BlenderMedium"),
			NotoSansCJKjp = Font("NotoSansCJKjp"), NotoSansCJKkr = Font("NotoSansCJKkr"),
			NotoSansCJKsc = Font("NotoSansCJKsc"), NotoSansCJKtc = Font("NotoSansCJKtc"), DejaVuSans = Font("DejaVuSans"),
		};

		// Prefab returns the added component, and .transform gives the Transform the link stores.
		// Red and blue players carry their player components, while yellow and green are bare
		// geometry.
		a.corePrefabs = new CorePrefabLink
		{
			menuSystem = Prefab<UI_MenuSystem>("MenuSystem").transform,
			engine = Prefab<GE_Engine>("Engine").transform,
			roomCam = Prefab<GE_RoomCamera>("RoomCamera").transform,
		};
		a.playerPrefabs = new PlayerPrefabLink
		{
			playerRed = Prefab<GE_RedPlayer>("PlayerRed").transform, playerBlue = Prefab<GE_BluePlayer>("PlayerBlue").transform,
			playerYellow = Geometry("PlayerYellow"), playerGreen = Geometry("PlayerGreen"),
		};
		a.uiPrefabs = new UIPrefabs
		{
			UIDeathRoom = Prefab<GE_DeathRoom>("UIDeathRoom").transform,
			GeoSquare = Geometry("GeoSquare"), Line45 = Geometry("Line45"), Line45Thick = Geometry("Line45Thick"),
			MaskingPlane = Geometry("MaskingPlane"), PlayerLight = Geometry("PlayerLight"),
			UIBotStack = BotStack(),
		};
		a.levelObjectPrefabs = new LevelObjectPrefabLink();
		// The decal list is given as empty rather than left null. The other links below keep their
		// own defaults.
		a.levelSolidPrefabs = new LevelSolidPrefabLink { levelNumDecals = new List<Transform>() };
		a.sceneryPrefabs = new SceneryPrefabLink();
		a.fxPrefabs = new FXPrefabLink();
		a.editorPrefabs = new EditorPrefabLink();
		a.meshes = new MeshLink();
		a.materials = new MaterialLink();

		List<BotDecal> decals = new List<BotDecal>();
		// Twelve decals, with indices 0 through 11 equal to their list positions.
		for (int i = 0; i < 12; i++) decals.Add(new BotDecal { index = i, texture = Tex("decal" + i) });
		a.botDecalsLink = new BotDecalsLink { botDecals = decals };

		// the hat list is a private serialized field: the inspector sets it, here reflection does
		Hat[] hats = new Hat[4];
		// Four hats, each with a geometry prefab and five textures named after the hat index and a
		// colour suffix, e.g. hat2_blue.
		for (int i = 0; i < hats.Length; i++)
		{
			hats[i] = new Hat
			{
				hatPrefab = Geometry("Hat" + i),
				genericTexture = Tex("hat" + i), redTexture = Tex("hat" + i + "_red"), blueTexture = Tex("hat" + i + "_blue"),
				yellowTexture = Tex("hat" + i + "_yellow"), greenTexture = Tex("hat" + i + "_green"),
			};
		}
		HatLink hatLink = new HatLink();
		// The field names are plain strings, so renaming "hats" or "hatLink" makes GetField return
		// null and the SetValue call throw NullReferenceException at run time.
		typeof(HatLink).GetField("hats", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(hatLink, hats);
		typeof(DSAssets).GetField("hatLink", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(a, hatLink);

		a.soundClips = new List<AudioClip>();
		a.voClips = new List<AudioClip>();
		a.musicClips = new List<AudioClip>();
		// This reads dsColors, so it must come after dsColors is assigned above. It holds one
		// entry, the same grey as ui_backgroundGrey.
		a.backgroundColors = new[] { a.dsColors.ui_backgroundGrey };
		a.botShader = Shader.Find("bot");
		a.teleportShader = Shader.Find("teleport");
		a.solidShader = Shader.Find("solid");
		a.solidShaderMobile = Shader.Find("solidMobile");
	}

	/// <summary>The UI bot stack: two bots with a hat point each.</summary>
	static Transform BotStack()
	{
		UI_Botstack stack = Prefab<UI_Botstack>("UIBotStack");
		// The two bots sit 150 units left and right of the stack's origin, each with its own quad.
		GE_PlayerBase red = Child<GE_RedPlayer>("redBot", stack.transform, new Vector3(-150f, 0f, 0f));
		GE_PlayerBase blue = Child<GE_BluePlayer>("blueBot", stack.transform, new Vector3(150f, 0f, 0f));
		stack.redPlayer = red;
		stack.bluePlayer = blue;
		stack.hatPoints = new[] { HatPoint(red.transform), HatPoint(blue.transform) };
		return stack.transform;
	}

	static Transform HatPoint(Transform bot)
	{
		Transform p = new GameObject("hatPoint").transform;
		// With worldPositionStays false, the localPosition below is relative to the bot: 60 units
		// above its origin.
		p.SetParent(bot, false);
		p.localPosition = new Vector3(0f, 60f, 0f);
		return p;
	}

	static T Child<T>(string name, Transform parent, Vector3 at) where T : Component
	{
		GameObject go = new GameObject(name);
		// worldPositionStays false makes the localPosition set next relative to parent, whatever
		// parent's world position is.
		go.transform.SetParent(parent, false);
		go.transform.localPosition = at;
		AddQuad(go);
		return go.AddComponent<T>();
	}

	/// <summary>A prefab holding T.</summary>
	static T Prefab<T>(string name) where T : Component
	{
		// The object comes from UnityHost.NewPrefab rather than new GameObject, and only the added
		// T is returned.
		return UnityHost.NewPrefab(name).AddComponent<T>();
	}

	/// <summary>A geometry prefab: a unit quad mesh, its renderer and a box collider.</summary>
	static Transform Geometry(string name)
	{
		GameObject go = UnityHost.NewPrefab(name);
		AddQuad(go);
		go.AddComponent<BoxCollider>();
		return go.transform;
	}

	static void AddQuad(GameObject go)
	{
		Mesh m = new Mesh { name = "Quad" };
		// A unit square centred on the origin in the XY plane at z 0, so its bounds span -0.5 to
		// 0.5 on x and y.
		m.vertices = new[] { new Vector3(-0.5f, -0.5f, 0f), new Vector3(0.5f, -0.5f, 0f), new Vector3(-0.5f, 0.5f, 0f), new Vector3(0.5f, 0.5f, 0f) };
		m.uv = new[] { new Vector2(0f, 0f), new Vector2(1f, 0f), new Vector2(0f, 1f), new Vector2(1f, 1f) };
		m.colors = new[] { Color.white, Color.white, Color.white, Color.white };
		// Two triangles, bottom-left, top-left, bottom-right and then top-left, top-right,
		// bottom-right, both clockwise as seen from negative z, which Unity treats as the front
		// face.
		m.triangles = new[] { 0, 2, 1, 2, 3, 1 };
		m.RecalculateBounds();
		go.AddComponent<MeshFilter>().sharedMesh = m;
		// The material takes the object's name, e.g. "PlayerYellow", so renderers can be told
		// apart.
		go.AddComponent<MeshRenderer>().material = Mat(go.name);
	}

	static TMP_FontAsset Font(string name) { return new TMP_FontAsset { name = name }; }
	static Texture2D Tex(string name) { return new Texture2D(4, 4) { name = name }; }
	static Material Mat(string name) { return new Material(Shader.Find("Unlit")) { name = name }; }

	/// <summary>The touch controls: two virtual joysticks, stick configs, debug texts and panel, player bars, and the buttons of its actions.</summary>
	static void MobileUI()
	{
		GameObject root = new GameObject("mobileGameplayUI");
		// The UI root stays inactive while its fields and buttons are wired, and is activated at
		// the end.
		root.SetActive(false);
		mobileGameplayUI ui = root.AddComponent<mobileGameplayUI>();
		GameObject container = UIChild("uiContainer", root.transform);
		ui.uiContainer = container;
		ui.debugPanel = UIChild("debugPanel", root.transform);
		ui.txtConfig = UIChild("txtConfig", ui.debugPanel.transform).AddComponent<Text>();
		ui.txtRadius = UIChild("txtRadius", ui.debugPanel.transform).AddComponent<Text>();
		ui.txtDeadZone = UIChild("txtDeadZone", ui.debugPanel.transform).AddComponent<Text>();
		// Red's joystick is first and blue's second, matching the order of playerBars below.
		ui.joySticks = new[] { Joystick("joystickRed", container.transform), Joystick("joystickBlue", container.transform) };
		// In config 0, red's rect spans x 0 to 0.5 and blue's 0.5 to 1, both y 0 to 0.8. Config 1
		// narrows them to x 0 to 0.4 and 0.6 to 1, height 0.6, leaving a gap between them.
		ui.stickConfigs = new[]
		{
			new mobileGameplayUI.StickConfig { stickRadius = 120f, deadzoneRadius = 15f, redRect = new Rect(0f, 0f, 0.5f, 0.8f), blueRect = new Rect(0.5f, 0f, 0.5f, 0.8f) },
			new mobileGameplayUI.StickConfig { stickRadius = 160f, deadzoneRadius = 25f, redRect = new Rect(0f, 0f, 0.4f, 0.6f), blueRect = new Rect(0.6f, 0f, 0.4f, 0.6f) },
		};
		ui.playerBars = new[] { UIChild("playerBarRed", container.transform), UIChild("playerBarBlue", container.transform) };

		// the buttons that call the panel's actions, wired as the scene wires their onClick
		ButtonTo("btnDebug", container.transform, () => ui.ToggleDebugPanel(true));
		Transform panel = ui.debugPanel.transform;
		ButtonTo("btnCloseDebug", panel, () => ui.ToggleDebugPanel(false));
		// One button per stick config: btnStickConfig0 and btnStickConfig1. Copying i into id
		// gives each lambda its own index. Capturing i itself would pass its final value, 2, from
		// every button.
		for (int i = 0; i < ui.stickConfigs.Length; i++)
		{
			int id = i;
			ButtonTo("btnStickConfig" + id, panel, () => ui.SelectStickConfig(id));
		}
		// The number of quality buttons follows QualitySettings.names, so an empty list adds none.
		for (int i = 0; i < QualitySettings.names.Length; i++)
		{
			int level = i;
			ButtonTo("btnQuality" + level, panel, () => ui.SetQualityLevel(level));
		}
		ButtonTo("btnUnlockAllLevels", panel, ui.UnlockAllLevels);
		ButtonTo("btnClearUserData", panel, ui.ClearUserData);
		ButtonTo("btnToggleRenderers", panel, ui.ToggleRenderers);
		ButtonTo("btnToggleScripts", panel, ui.ToggleScripts);
		ButtonTo("btnShowAchievements", panel, ui.ShowAchievements);
		ButtonTo("btnResetAchievements", panel, ui.ResetAchievements);
		root.SetActive(true);
	}

	static void ButtonTo(string name, Transform parent, System.Action action)
	{
		// Program's press command finds buttons by GameObject name, so these names are what it
		// takes. Buttons under debugPanel count as hidden while the panel is inactive, and press
		// then refuses them.
		UIChild(name, parent).AddComponent<Button>().onClick.AddListener(action);
	}

	static mobileVirtualJoystick Joystick(string name, Transform parent)
	{
		GameObject go = UIChild(name, parent);
		mobileVirtualJoystick stick = go.AddComponent<mobileVirtualJoystick>();
		stick.stickBG = (RectTransform)UIChild("stickBG", go.transform).transform;
		stick.knob = (RectTransform)UIChild("knob", stick.stickBG).transform;
		stick.distancePoint = UIChild("distancePoint", stick.stickBG).transform;
		// The distance point sits 120 units from the stick background's centre, the same number as
		// config 0's stickRadius.
		stick.distancePoint.localPosition = new Vector3(120f, 0f, 0f);
		stick.debugText = UIChild("debugText", go.transform).AddComponent<Text>();
		return stick;
	}

	static GameObject UIChild(string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent, false);
		return go;
	}

	/// <summary>The subtitle checker's own scene (not in the build's list): a GameObject with SubtitleTester.</summary>
	public static void SubtitleChecker()
	{
		// Register doesn't add this scene. Program calls it directly for the "subtitles" argument
		// and runs one frame.
		new GameObject("SubtitleTester").AddComponent<SubtitleTester>();
	}
}
