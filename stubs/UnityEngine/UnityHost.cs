// Stand-in for the Unity player loop: frames, time, coroutines, scenes (UnityEngine.Time, Coroutine,
// WaitForSeconds, AsyncOperation, UnityEngine.SceneManagement.SceneManager). UnityHost is the host's side:
// it runs one frame with a given delta time and holds the scene list that LoadSceneAsync builds from.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class UnityHost
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
		internal static List<AsyncOperation> loads = new List<AsyncOperation>();
		public static List<Action> scenes = new List<Action>();
		public static bool quitRequested;
		public static int activeScene = -1;

		/// <summary>
		/// A prefab: an asset, not part of the scene. It and what is put under it never wake or update
		/// and survive scene loads; Object.Instantiate makes live copies.
		/// </summary>
		public static GameObject NewPrefab(string name)
		{
			GameObject go = new GameObject(name);
			go.asset = go.keepOnLoad = true;
			return go;
		}

		/// <summary>Destroys every object and clears time, input, scenes and the quit flag (for tests).</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) go.DestroyNow();
			objects.Clear();
			pendingDestroys.Clear();
			loads.Clear();
			scenes.Clear();
			quitRequested = false;
			activeScene = -1;
			Time.Reset();
			Input.Reset();
			Rewired.ReInput.Reset();
			Resources.Reset();
			QualitySettings.SetQualityLevel(QualitySettings.defaultLevel);
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && !mb.destroyed && mb.awake && mb.enabled) yield return mb;
			}
		}

		/// <summary>Runs one frame of dt seconds.</summary>
		public static void RunFrame(float dt)
		{
			Time.Advance(dt);
			foreach (AsyncOperation op in loads.ToArray()) op.Tick();
			foreach (MonoBehaviour mb in Live())
			{
				if (mb.started || mb.destroyed) continue;
				mb.started = true;
				mb.Send("Start");
			}
			foreach (MonoBehaviour mb in Live()) if (mb.started && !mb.destroyed && mb.enabled) mb.Send("Update");
			foreach (MonoBehaviour mb in Live())
			{
				foreach (Coroutine c in mb.coroutines.ToArray()) if (!mb.destroyed && c.lastFrame != Time.frameCount) c.Step();
				mb.coroutines.RemoveAll(c => c.done);
			}
			foreach (MonoBehaviour mb in Live()) if (mb.started && !mb.destroyed && mb.enabled) mb.Send("LateUpdate");
			foreach (MonoBehaviour mb in Live()) if (mb.started && !mb.destroyed && mb.HasMessage("OnGUI")) mb.Send("OnGUI");
			foreach (var d in pendingDestroys.ToArray())
			{
				if (d.Value > Time.time + 1e-5f) continue;
				pendingDestroys.Remove(d);
				if (!Object.IsNull(d.Key)) d.Key.DestroyNow();
			}
			Input.EndFrame();
			Rewired.ReInput.EndFrame();
		}

		/// <summary>Tells every behaviour that the application gained or lost focus.</summary>
		public static void SetFocus(bool focus)
		{
			foreach (MonoBehaviour mb in Live()) mb.Send("OnApplicationFocus", focus);
		}

		public static void LoadScene(int index)
		{
			foreach (GameObject go in objects.ToArray()) if (!go.keepOnLoad && go.transform.parent == null) go.DestroyNow();
			activeScene = index;
			scenes[index]();
		}
	}

	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; private set; }
		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt;
			unscaledTime += dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
			frameCount++;
		}
		internal static void Reset() { time = deltaTime = unscaledTime = unscaledDeltaTime = 0f; timeScale = 1f; frameCount = 0; }
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine
	{
		internal bool done;
		// set only for a routine started by its method's name: Unity's StopCoroutine(string) stops only those
		internal string methodName;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		readonly MonoBehaviour owner;
		float waitUntil = -1f;
		object waitFor;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push(routine);
		}

		internal int lastFrame = -1;
		internal void Step()
		{
			lastFrame = Time.frameCount;
			if (done) return;
			if (waitUntil >= 0f && Time.time + 1e-5f < waitUntil) return;
			if (waitFor is AsyncOperation op && !op.isDone) return;
			if (waitFor is Coroutine co && !co.done) return;
			waitUntil = -1f;
			waitFor = null;
			while (stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				if (!top.MoveNext()) { stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator nested) { stack.Push(nested); continue; }
				if (y is WaitForSeconds w) waitUntil = Time.time + w.seconds;
				else if (y is AsyncOperation || y is Coroutine) waitFor = y;
				return;
			}
			done = true;
		}
	}

	public class AsyncOperation
	{
		internal int framesLeft;
		internal Action onDone;
		int total;
		public bool isDone { get; private set; }
		public float progress { get; private set; }
		internal AsyncOperation(int frames, Action onDone)
		{
			total = framesLeft = frames;
			this.onDone = onDone;
			UnityHost.loads.Add(this);
		}
		internal void Tick()
		{
			if (isDone) return;
			framesLeft--;
			// progress stops at 0.9 until the scene is activated, as Unity's does
			progress = Mathf.Min(0.9f, 0.9f * (total - framesLeft) / total);
			if (framesLeft > 0) return;
			UnityHost.loads.Remove(this);
			onDone?.Invoke();
			progress = 1f;
			isDone = true;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Frames that a scene load takes in the stand-in.</summary>
		public static int loadFrames = 30;
		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
		{
			return new AsyncOperation(loadFrames, () => UnityHost.LoadScene(sceneBuildIndex));
		}
	}
}
