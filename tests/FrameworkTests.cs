/*
 * Runs the MG UI framework against a test host: a core system that opens screens and routes touch,
 * mouse and pad input to interactions, object animations, text-field sizing, game versus UI time,
 * asset start-up, mesh colour and nine-slice helpers, and the camera. A small keeper component
 * advances MGTime each frame, and a test screen writes what happens to it into a shared static log
 * that the asserts read back by index. Each test builds its own objects and then drives time with
 * Frames and Seconds before checking the results.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Keeps MGTime once a frame, as AppMain.LateUpdate does.</summary>
public class MGTimeKeeper : MonoBehaviour
{
	/// <summary>
	/// Without this component nothing calls handleTime, so the MGTime deltas that animations,
	/// outros and the camera read would not advance while Frames and Seconds step the host.
	/// </summary>
	void LateUpdate() { MGTime.handleTime(); }
}

/// <summary>A screen for the tests: one button with an interaction, and an outro of 0.1 s.</summary>
public class FrameworkTestScreen : MGUIScreenBase
{
	/// <summary>
	/// Static, so it is shared by every screen instance and every test. The test constructor clears
	/// it, and the asserts depend on its entries arriving in order.
	/// </summary>
	public static List<string> log = new List<string>();
	public MGUIObject button;

	public override void init()
	{
		base.init();
		_useScreenOutro = true;
	}

	protected override void createScreenArrangement()
	{
		base.createScreenArrangement();
		button = createSprite("gTestButton");
		button.x = 300f;
		button.y = -200f;
		// Every phase is routed to Tapped, and "go" and 7 come back as stringVal and intVal, which
		// is why each log entry ends in "go 7".
		setObjectInteraction(button, Tapped, MGUIInteraction.interactionPhase.all, 1f, "go", 7);
		log.Add("arranged " + customInputVal);
	}

	/// <summary>What a pad press does (UI_Screen_DeathSquared_Base.handleX): the interaction under the collider's name.</summary>
	public void padPress()
	{
		// Interactions are stored under the button collider's name, so this gets the interaction a
		// touch would hit and calls its method directly, with no input involved; the test expects
		// the logged phase to be click.
		MGUIInteraction ui = _interactions[button.GetComponent<Collider>().name];
		ui.methodCall(ui);
	}

	void Tapped(MGUIInteraction uii)
	{
		log.Add(uii.currentPhase + " " + uii.stringVal + " " + uii.intVal);
	}

	protected override void updateOutro()
	{
		log.Add("outro");
		// The outro logs once per update until 0.1 s have passed. Only then does the screen move
		// to closed, which lets the outgoing screen survive a few frames after a switch.
		if (_outroTimer >= 0.1f)
		{
			setState(SCREEN_STATE.closed);
		}
	}
}

public class FrameworkTests : TestWorld
{
	public FrameworkTests()
	{
		// xUnit makes a new instance for each test, so each test gets a fresh time keeper,
		// unpaused game time, a font link and an empty log.
		new GameObject("time").AddComponent<MGTimeKeeper>();
		MGTime.Unpause();
		DSAssets.FontLink = new FontLink();
		FrameworkTestScreen.log.Clear();
	}

	static Touch TouchAt(Vector3 p, TouchPhase phase) { return new Touch { fingerId = 0, position = p, phase = phase }; }

	[Fact]
	public void CoreSystemOpensScreensFiresTapsAndClosesThroughTheOutro()
	{
		// init creates the UI camera. Its orthographic size and position are set here so that
		// WorldToScreenPoint maps the button to a known screen point.
		MGCoreSystem core = new GameObject("core").AddComponent<MGCoreSystem>();
		core.init();
		core.uiCam.orthographicSize = 768f;
		core.uiCam.transform.position = new Vector3(0f, 0f, -1000f);

		core.openUIScreen<FrameworkTestScreen>("first");
		FrameworkTestScreen first = (FrameworkTestScreen)core.getCurrentScreen();
		// Arrangement happens inside openUIScreen, and the value passed in appears as
		// customInputVal.
		Assert.Equal(new[] { "arranged first" }, FrameworkTestScreen.log);
		Assert.True(first.isOpen);
		Assert.Equal(128f, first.button.w);

		// a tap on the button: down, then up over it; a tap elsewhere is not used
		Vector3 onButton = core.uiCam.WorldToScreenPoint(first.button.transform.position);
		// A touch that begins and one that ends over the button are each reported as handled,
		// giving down and then up.
		Input.SetTouches(TouchAt(onButton, TouchPhase.Began));
		Assert.True(core.handleUserInput());
		Input.SetTouches(TouchAt(onButton, TouchPhase.Ended));
		Assert.True(core.handleUserInput());
		Input.SetTouches(TouchAt(Vector3.zero, TouchPhase.Began));
		// A touch at the screen origin misses the button, so handleUserInput reports it as unused
		// and nothing is logged.
		Assert.False(core.handleUserInput());
		Input.SetTouches();
		// Entry 0 is the arrangement line, so the two tap phases sit at indices 1 and 2.
		Assert.Equal(new[] { "down go 7", "up go 7" }, FrameworkTestScreen.log.GetRange(1, 2));

		// pressed, then released away from it: upOutside; the mouse works the same way
		Input.SetMouse(onButton, true);
		core.handleUserInput();
		// The frame between press and release lets the mouse button state change before the
		// release at the origin is read.
		Frames(1);
		Input.SetMouse(Vector3.zero, false);
		core.handleUserInput();
		// Released away from the button, the up phase is upOutside rather than up.
		Assert.Equal(new[] { "down go 7", "upOutside go 7" }, FrameworkTestScreen.log.GetRange(3, 2));
		// a pad press fires it as a click
		first.padPress();
		Assert.Equal("click go 7", FrameworkTestScreen.log[5]);

		// switching screens: the first closes through its outro, then is destroyed
		FrameworkTestScreen.log.Clear();
		core.openUIScreen(typeof(FrameworkTestScreen), "second");
		Assert.NotSame(first, core.getCurrentScreen());
		// isOpen turns false as soon as the switch starts, even though the object still exists
		// during its outro.
		Assert.False(first.isOpen);
		Frames(3);
		// Unity's overloaded equality treats a destroyed object as null. After 3 frames (about
		// 0.05 s) the outro has not reached 0.1 s, so the screen is still alive, and by 0.2 s it
		// has been destroyed.
		Assert.True(first != null);
		Seconds(0.2f);
		Assert.True(first == null);
		Assert.Contains("outro", FrameworkTestScreen.log);
		Assert.Equal("arranged second", FrameworkTestScreen.log[0]);
		Assert.True(core.getCurrentScreen().isOpen);
	}

	[Fact]
	public void PositionOffsetAnimationEasesBackAlongItsCurve()
	{
		MGUIObject parent = new GameObject("parent").AddComponent<MGUIObject>();
		MGUIObject obj = parent.createObj<MGUIObject>("obj");
		obj.x = 50f;
		// a curve that has done 80% of the way at half time
		AnimationCurve curve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.5f, 0.8f), new Keyframe(1f, 1f));
		// A 100-unit x offset over 1 s with no delay: the object jumps to the offset, then eases
		// back to its rest x as the curve runs from 0 to 1.
		obj.addPositionOffsetAnimation(new Vector3(100f, 0f, 0f), 1f, 0f, curve);
		Frames(1);
		// After one frame the full offset applies: 50 + 100 = 150.
		Assert.Equal(150f, obj.x, 3);
		Frames(30);
		// About half the time has passed, so the curve gives 0.8 and 20% of the offset remains: 50
		// + 100 × 0.2 = 70.
		Assert.Equal(70f, obj.x, 2);
		Frames(30);
		Assert.Equal(50f, obj.x, 3);

		// steps run in order, the second after its delay (untouched until then)
		obj.addAnimationStep(Color.red, 0.5f, null, null);
		obj.addScaleAnimation(Vector3.zero, 0.5f, 0.5f, null);
		Seconds(0.6f);
		Assert.Equal(Color.red, obj.currentColor);
		Assert.Equal(1f, obj.s);
		Seconds(0.6f);
		Assert.InRange(obj.s, 0.05f, 0.95f);
		Seconds(0.5f);
		Assert.Equal(0f, obj.s, 3);
	}

	[Fact]
	public void TextFieldSizeFollowsTextFontSizeAndAlignment()
	{
		MGUIObject parent = new GameObject("parent").AddComponent<MGUIObject>();
		MGTextField text = parent.createText("HELLO", 40f, MGTextField.hAlign.left, MGTextField.vAlign.center, Color.red);
		// Each character is fontSize × charWidth × 14.5 wide under the test TextMeshPro, so
		// "HELLO" at size 40 is 5 of these.
		float charW = 40f * TMPro.TextMeshPro.charWidth * 14.5f;
		Assert.Equal(5 * charW, text.w, 2);
		Assert.Equal(40f * TMPro.TextMeshPro.lineHeight * 14.5f, text.h, 2);
		Assert.Equal(new Vector2(0f, 0.5f), text.tmpObj.rectTransform.pivot);
		Assert.Equal(Color.red, text.tmpObj.color);
		text.setString("HELLO WORLD");
		Assert.Equal(11 * charW, text.w, 2);
		text.s = 2f;
		// Setting s to 2 doubles the reported width: 11 characters become 22 character widths.
		Assert.Equal(22 * charW, text.w, 2);

		MGTextField right = parent.createText("AB", 20f, MGTextField.hAlign.right, MGTextField.vAlign.top);
		// A right, top alignment gives a pivot of (1, 0), while a left, centre alignment gave (0,
		// 0.5).
		Assert.Equal(new Vector2(1f, 0f), right.tmpObj.rectTransform.pivot);
		Assert.Equal(2 * 20f * TMPro.TextMeshPro.charWidth * 14.5f, right.w, 2);

		// line spacing survives a new string; text shown without a rebuild is replaced by the next one
		right.setLineSpacing(15f);
		right.setString("ABC");
		Assert.Equal(15f, right.tmpObj.lineSpacing);
		// The true flag shows the string without a rebuild. The next plain setString replaces it,
		// so "ABC" is what ends up in the text.
		right.setString("XYZ", true);
		right.setString("ABC");
		Assert.Equal("ABC", right.tmpObj.text);
	}

	[Fact]
	public void GameTimeStopsWhilePausedButUITimeRuns()
	{
		MGTime.Pause();
		Frames(2);
		Assert.Equal(0f, MGTime.deltaTime);
		// While game time is paused, deltaTime is 0, but the UI and unscaled deltas still move by
		// one 1/60 s frame.
		Assert.Equal(1f / 60f, MGTime.deltaTimeUI, 5);
		Assert.Equal(1f / 60f, MGTime.deltaTimeUnscaled, 5);
		MGTime.Unpause();
		Frames(1);
		Assert.Equal(1f / 60f, MGTime.deltaTime, 5);
		// 75.4 s is 1 minute 15 seconds; the fraction is dropped.
		Assert.Equal("01:15", MGTools.buildFullTimeCodeFromSeconds(75.4f));
	}

	[Fact]
	public void AssetsInitSetsStaticsAndIsInitialisedAfterAFrame()
	{
		DSAssets assets = new GameObject("assets").AddComponent<DSAssets>();
		assets.dsColors = new DSColors { pRed = new Color(0.9f, 0.1f, 0.1f, 1f), ui_darkergrey = Color.grey };
		assets.fontLink = new FontLink();
		assets.dsCurves = new DSCurves();
		assets.botDecalsLink = new BotDecalsLink { botDecals = new List<BotDecal> { new BotDecal { index = 1, allowBlue = false }, new BotDecal { index = 0 } } };
		Assert.False(DSAssets.isInitialised);
		assets.init();
		Assert.Same(assets, DSAssets.instance);
		// init assigns the instance and the statics straight away, but isInitialised becomes true
		// only after a frame has run.
		Assert.False(DSAssets.isInitialised);
		Assert.Equal(new Color(0.9f, 0.1f, 0.1f, 1f), DSColors.Red);
		Assert.Same(assets.fontLink, DSAssets.FontLink);
		Assert.Same(assets.dsCurves, DSAssets.DSCurves);
		Assert.Equal(Color.grey, MGTextField.defaultColor);
		// Both decals go to the red list, but the one with allowBlue false is left out of the blue
		// list.
		Assert.Equal(2, assets.botDecalsLink.redDecals.Count);
		Assert.Single(assets.botDecalsLink.blueDecals);
		Assert.True(MGAtlasLoader.sheets.ContainsKey("ui_loader"));
		Frames(1);
		Assert.True(DSAssets.isInitialised);
	}

	static MeshFilter Quad(float w, float h, Color c)
	{
		MeshFilter mf = new GameObject("quad").AddComponent<MeshFilter>();
		Mesh m = new Mesh();
		// Vertices run top-left, top-right, bottom-left, bottom-right around the origin, and the
		// two triangles (0,1,2) and (1,3,2) cover the quad.
		m.vertices = new[] { new Vector3(-w / 2, h / 2), new Vector3(w / 2, h / 2), new Vector3(-w / 2, -h / 2), new Vector3(w / 2, -h / 2) };
		m.uv = new[] { new Vector2(0, 1), new Vector2(1, 1), new Vector2(0, 0), new Vector2(1, 0) };
		m.colors = new[] { c, c, c, c };
		m.triangles = new[] { 0, 1, 2, 1, 3, 2 };
		mf.mesh = m;
		return mf;
	}

	[Fact]
	public void MeshUtilColourUVAndSlicedMeshRules()
	{
		Color half = new Color(1f, 1f, 1f, 0.5f);
		MeshFilter mf = Quad(30, 30, half);
		// maskAlpha keeps the mesh's existing alpha of 0.5 and takes only the red channels.
		MGMeshUtil.setMeshColor(mf, Color.red, maskAlpha: true);
		Assert.Equal(new Color(1f, 0f, 0f, 0.5f), mf.mesh.colors[3]);
		// onlyAlpha does the opposite: the alpha of 0.25 is taken and the red from the previous
		// call is kept.
		MGMeshUtil.setMeshColor(mf, new Color(0f, 1f, 0f, 0.25f), onlyAlpha: true);
		Assert.Equal(new Color(1f, 0f, 0f, 0.25f), mf.mesh.colors[0]);
		// The multiply is per channel: (1, 0, 0, 0.25) × (0.5, 1, 1, 2) = (0.5, 0, 0, 0.5).
		MGMeshUtil.multiplyMeshColor(mf, new Color(0.5f, 1f, 1f, 2f));
		Assert.Equal(new Color(0.5f, 0f, 0f, 0.5f), mf.mesh.colors[1]);
		MGMeshUtil.setMeshColorFromColorArray(mf, new[] { Color.white, Color.white, Color.white, Color.blue }, 0.5f);
		Assert.Equal(new Color(0f, 0f, 1f, 0.5f), mf.mesh.colors[3]);

		// Shifting by 0.5 in u with a scale of 1 moves uv (0,1) to (0.5,1) and (1,0) to (1.5,0).
		MGMeshUtil.shiftThenScaleUVs(mf.gameObject, new Vector2(0.5f, 0f), new Vector2(1f, 1f));
		Assert.Equal(new Vector2(0.5f, 1f), mf.mesh.uv[0]);
		Assert.Equal(new Vector2(1.5f, 0f), mf.mesh.uv[3]);

		// sliced: a 4x4 grid whose corner cells keep a third of the source size
		MeshFilter sliced = Quad(30, 30, half);
		MGSpriteBlueprint source = new MGSpriteBlueprint("q", "ui", 30, 30, null);
		MGMeshUtil.CreateSlicedMesh(sliced, source, 90, 60);
		Mesh m = sliced.mesh;
		// A 4 × 4 vertex grid gives 16 vertices and 9 cells of two triangles each, which is 54
		// indices.
		Assert.Equal(16, m.vertexCount);
		Assert.Equal(54, m.triangles.Length);
		// The corners stay a third of the 30-unit source, so 10 units: a 90 × 60 mesh has x edges
		// at ±45 and ±35 and y edges at ±30 and ±20.
		Assert.Equal(new[] { -45f, -35f, 35f, 45f }, new[] { m.vertices[0].x, m.vertices[1].x, m.vertices[2].x, m.vertices[3].x });
		Assert.Equal(new[] { 30f, 20f, -20f, -30f }, new[] { m.vertices[0].y, m.vertices[4].y, m.vertices[8].y, m.vertices[12].y });
		Assert.Equal(1f / 3f, m.uv[1].x, 4);
		Assert.All(m.colors, c => Assert.Equal(half, c));
		// sliced again at a new size, the corners keep the source's third
		MGMeshUtil.CreateSlicedMesh(sliced, source, 120, 60);
		// A width of 120 moves only the outer edges to ±60. The corner cells stay 10 wide, based
		// on the source rather than the previous mesh.
		Assert.Equal(new[] { -60f, -50f, 50f, 60f }, new[] { m.vertices[0].x, m.vertices[1].x, m.vertices[2].x, m.vertices[3].x });

		// on a sprite object the object's size follows
		MGUIObject sprite = new GameObject("p").AddComponent<MGUIObject>().createSprite("gPanel");
		MGMeshUtil.CreateSlicedMeshOnBaseObject(sprite, 400, 200);
		Assert.Equal(400f, sprite.w);
		Assert.Equal(200f, sprite.h);
	}

	[Fact]
	public void CameraEasesShakesAndTestsFocus()
	{
		MGCamera cam = new GameObject("cam").AddComponent<MGCamera>();
		cam.init();
		cam.setTargetXWithEase(100f, 0.25f);
		// The eased setter stores a quarter of the way to 100 as tx, which is 25 from a start of
		// 0.
		Assert.Equal(25f, cam.tx);
		cam.setTargetLoc(100f, 0f);
		Frames(1);
		// Moving toward a target of 100 from 0, the camera reaches x = 15 after one frame and is
		// within 1 of the target after 60 more.
		Assert.Equal(15f, cam.x);
		Frames(60);
		Assert.InRange(cam.x, 99f, 100f);

		// a shake moves y and dies away
		cam.y = 0f;
		cam.shake(50f);
		List<float> ys = new List<float>();
		for (int i = 0; i < 60; i++) { Frames(1); ys.Add(cam.y); }
		// The shake must move y within the first five frames and must have died back to exactly 0
		// by the sixtieth.
		Assert.Contains(ys.GetRange(0, 5), v => v != 0f);
		Assert.Equal(0f, ys[59]);

		MGUIObject obj = new GameObject("p").AddComponent<MGUIObject>().createSprite("gThing");
		obj.x = cam.x + 400f;
		// An object 400 units to the side counts as in focus and one 700 units away does not. A
		// centred object with its renderer turned off also fails the check.
		Assert.True(cam.checkObjectFocus(obj));
		obj.x = cam.x + 700f;
		Assert.False(cam.checkObjectFocus(obj));
		obj.x = cam.x;
		obj.GetComponent<MeshRenderer>().enabled = false;
		Assert.False(cam.checkObjectFocus(obj));
	}
}
