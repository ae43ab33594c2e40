using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes of the build, as the Unity editor would have placed them: scene 0 is the loader, scene 1 the main scene.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		UnityHost.scenes.Clear();
		UnityHost.scenes.Add(Loader);
		UnityHost.scenes.Add(MainScene);
	}

	/// <summary>Scene 0: a GameObject with Startup, its fill Image and its stripes RawImage.</summary>
	public static void Loader()
	{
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

	/// <summary>Scene 1: the main scene.</summary>
	public static void MainScene()
	{
	}
}
