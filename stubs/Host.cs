// Not Unity API: the stand-in's own class, through which the host program (the example, the tests)
// sets the screen and each frame's input, registers the scene table, runs frames, reads what a
// frame drew and what was logged, and resets everything between tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Sounds, levels loaded, URLs, quit, ads, print and Debug.Log, in order; the host clears it.</summary>
		public static readonly List<string> Log = new List<string>();
		static readonly List<(string name, Action build)> scenes = new List<(string name, Action build)>();
		internal static readonly List<(float due, MonoBehaviour owner, object what)> timers = new List<(float due, MonoBehaviour owner, object what)>();
		internal static object pendingLevel;

		/// <summary>What the last frame's OnGUI drew.</summary>
		public static List<GUIEntry> Gui { get; private set; } = new List<GUIEntry>();

		public static void SetScreen(int width, int height, int framesPerSecond)
		{
			Screen.width = width;
			Screen.height = height;
			Time.deltaTime = 1f / framesPerSecond;
		}

		public static void SetPlatform(RuntimePlatform platform) { Application.platform = platform; }
		public static void SetKey(KeyCode key) { Input.key = key; }
		public static void SetClick(float x, float y) { GUI.click = new Vector2(x, y); }
		public static void SetTouches(params Vector2[] positions) { Input.touches.AddRange(positions.Select(p => new Touch { position = p })); }
		public static void SetAxis(string name, float value) { Input.axes[name] = value; }

		/// <summary>Adds the next level of the scene table: build fills an empty scene.</summary>
		public static void AddScene(string name, Action build) { scenes.Add((name, build)); }

		/// <summary>Empties the scene and builds the level, by number or name, at once.</summary>
		public static void Load(object level)
		{
			Empty();
			scenes[level as string == null ? (int)level : scenes.FindIndex(s => s.name == (string)level)].build();
		}

		/// <summary>One frame: Start, Update, due Invokes, coroutines and Destroys, OnGUI, then a pending level load.</summary>
		public static void Frame()
		{
			Time.time += Time.deltaTime;
			List<MonoBehaviour> live = Live();
			foreach (MonoBehaviour behaviour in live.Where(b => !b.started && Runs(b)))
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			foreach (MonoBehaviour behaviour in live.Where(Runs))
				behaviour.Call("Update");
			var due = timers.Where(t => t.due <= Time.time).ToList();
			timers.RemoveAll(due.Contains);
			foreach (var t in due.Where(t => t.what is string && Runs(t.owner)))
				t.owner.Call((string)t.what);
			foreach (var t in due.Where(t => t.what is IEnumerator && Runs(t.owner)))
				Resume(t.owner, (IEnumerator)t.what);
			foreach (var t in due.Where(t => t.what is GameObject))
				((GameObject)t.what).Remove();
			// As in the engine, a click has an OnGUI pass of its own before the one that draws.
			if (GUI.click != null)
				DrawGui();
			GUI.click = null;
			DrawGui();
			Input.key = KeyCode.None;
			Input.touches.Clear();
			object level = pendingLevel;
			pendingLevel = null;
			if (level != null)
				Load(level);
		}

		/// <summary>Back to a new start: no scene, scene table, input, log, time or stored prefs.</summary>
		public static void Reset()
		{
			Empty();
			scenes.Clear();
			Log.Clear();
			Gui = new List<GUIEntry>();
			pendingLevel = null;
			Time.time = 0;
			Input.key = KeyCode.None;
			Input.touches.Clear();
			Input.axes.Clear();
			GUI.click = null;
			GUI.skin = null;
			AudioListener.pause = false;
			AudioListener.volume = 1;
			Application.platform = RuntimePlatform.Android;
			PlayerPrefs.Clear();
		}

		static void Empty()
		{
			foreach (GameObject o in GameObject.all)
				o.destroyed = true;
			GameObject.all.Clear();
			timers.Clear();
		}

		static void DrawGui()
		{
			Gui = new List<GUIEntry>();
			foreach (MonoBehaviour behaviour in Live().Where(b => b.started))
				behaviour.Call("OnGUI");
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
				timers.Add((Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), owner, routine));
		}

		static List<MonoBehaviour> Live()
		{
			return GameObject.all.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		static bool Runs(MonoBehaviour behaviour)
		{
			return behaviour.enabled && !behaviour.gameObject.destroyed && behaviour.gameObject.activeInHierarchy;
		}
	}
}
