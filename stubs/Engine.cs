// Stand-in of the Unity engine's player loop (not the engine's code): holds the scene's objects and runs
// its frames (Awake, Start, input, Update, Invoke and coroutines, Destroy, scene loading); Time.time
// grows by step each frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Engine {

	public static float step = 0.02f;
	public static int frameCount;
	public static string sceneName;
	public static Action<string> buildScene;
	public static List<GameObject> scene = new List<GameObject> ();

	class Timed {
		public MonoBehaviour owner;
		public string method;
		public IEnumerator routine;
		public double due;
	}
	static List<Timed> timers = new List<Timed> ();

	public static double time { get { return frameCount * (double)step; } }

	public static void LoadScene (string name) {
		foreach (GameObject obj in scene)
			obj.destroyed = true;
		scene.Clear ();
		timers.Clear ();
		sceneName = name;
		buildScene (name);
	}

	static List<MonoBehaviour> Scripts () {
		return scene.ToList ().SelectMany (obj => obj.components.OfType<MonoBehaviour> ()).ToList ();
	}

	public static void Frame (Action input = null) {
		List<MonoBehaviour> waking;
		while ((waking = Scripts ().Where (s => !s.awoken && s.gameObject.activeInHierarchy).ToList ()).Count > 0)
			foreach (MonoBehaviour script in waking)
				if (script.gameObject.activeInHierarchy) {
					script.awoken = true;
					Send (script, "Awake");
				}
		foreach (MonoBehaviour script in Scripts ())
			if (script.awoken && !script.started && script.enabled && script.gameObject.activeInHierarchy) {
				script.started = true;
				Send (script, "Start");
			}
		if (input != null)
			input ();
		foreach (MonoBehaviour script in Scripts ())
			if (script.started && script.enabled && script.gameObject.activeInHierarchy)
				Send (script, "Update");
		foreach (Timed timer in timers.ToList ()) {
			if (timer.due > time + 1e-6)
				continue;
			timers.Remove (timer);
			if (timer.owner.gameObject.destroyed)
				continue;
			if (timer.method != null)
				Send (timer.owner, timer.method);
			else if (timer.owner.gameObject.activeInHierarchy)
				Resume (timer.owner, timer.routine);
		}
		foreach (GameObject obj in scene.ToList ())
			if (obj.destroyAt <= time + 1e-6)
				Remove (obj);
		frameCount++;
		if (Application.levelToLoad != null) {
			string name = Application.levelToLoad;
			Application.levelToLoad = null;
			LoadScene (name);
		}
	}

	static void Remove (GameObject obj) {
		obj.destroyed = true;
		scene.Remove (obj);
		foreach (Transform child in obj.transform.children.ToList ())
			Remove (child.gameObject);
		obj.transform.SetParent (null);
	}

	public static void Later (MonoBehaviour owner, string method, IEnumerator routine, double delay) {
		timers.Add (new Timed { owner = owner, method = method, routine = routine, due = time + delay });
	}

	// A coroutine runs at once up to its first yield; `yield return 0` waits one frame.
	public static void Resume (MonoBehaviour owner, IEnumerator routine) {
		if (!routine.MoveNext ())
			return;
		WaitForSeconds wait = routine.Current as WaitForSeconds;
		Later (owner, null, routine, wait != null ? wait.seconds : step / 2);
	}

	// Calls the script's method of that name, private too, as the engine does; an error is printed, as
	// the engine's console shows it, and the frame goes on.
	public static void Send (MonoBehaviour script, string method, params object[] args) {
		MethodInfo info = script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (info == null)
			return;
		try {
			info.Invoke (script, info.GetParameters ().Length == 0 ? null : args);
		} catch (TargetInvocationException e) {
			Console.WriteLine (script.GetType ().Name + "." + method + ": " + e.InnerException.Message);
		}
	}
}
