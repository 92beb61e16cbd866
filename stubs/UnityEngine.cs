// Stand-in of the Unity engine (not the engine's code): only the members that the game's scripts, the
// example and the tests call, written from those callers so the scripts run without Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;

		public static void Destroy (GameObject obj, float t = 0) {
			obj.destroyAt = Math.Min (obj.destroyAt, Engine.time + t);
		}

		/// <summary>
		/// Only this object and its own components are copied, shallowly, with a fresh Transform
		/// and no parent or children; Unity's Instantiate clones the whole hierarchy.
		/// </summary>
		public static GameObject Instantiate (GameObject original) {
			GameObject copy = new GameObject (original.name + "(Clone)");
			copy.tag = original.tag;
			copy.SetActive (original.activeSelf);
			foreach (Component component in original.components)
				if (!(component is Transform))
					copy.components.Add (component.CopyFor (copy));
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : class {
			return gameObject.GetComponent<T> ();
		}

		internal Component CopyFor (GameObject owner) {
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			MonoBehaviour script = copy as MonoBehaviour;
			if (script != null)
				script.awoken = script.started = false;
			return copy;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void Invoke (string methodName, float time) {
			Engine.Later (this, methodName, null, time);
		}

		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume (this, routine);
		}

		public static void print (object message) {
			Console.WriteLine (message);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool active = true, destroyed;
		internal double destroyAt = double.MaxValue;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.scene.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only the flag changes here; Unity also calls OnEnable or OnDisable on the scripts.
		/// </summary>
		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : class {
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.scene.Where (obj => obj.tag == tag && obj.activeInHierarchy).ToArray ();
		}

		public void SendMessage (string methodName, object value) {
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToList ())
				Engine.Send (script, methodName, value);
		}
	}

	public struct Vector3 {
		public float x, y, z;
	}

	public class Transform : Component {
		public Transform parent { get; private set; }
		internal List<Transform> children = new List<Transform> ();
		public Vector3 eulerAngles;

		public Transform GetChild (int index) {
			return children [index];
		}

		public void SetParent (Transform newParent) {
			if (parent != null)
				parent.children.Remove (this);
			parent = newParent;
			if (parent != null)
				parent.children.Add (this);
		}

		public void Rotate (float x, float y, float z) {
			eulerAngles.x += x;
			eulerAngles.y += y;
			eulerAngles.z += z;
		}
	}

	public class Collider : Behaviour {
	}

	public class BoxCollider : Collider {
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class Camera : Behaviour {
	}

	public class Sprite : Object {
	}

	public class WaitForSeconds {
		public float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Values live in memory for one run only, unlike Unity, which saves them between runs.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, string> strings = new Dictionary<string, string> ();
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static string GetString (string key) {
			string value;
			return strings.TryGetValue (key, out value) ? value : "";
		}

		public static void SetString (string key, string value) {
			strings [key] = value;
		}

		public static int GetInt (string key) {
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			ints [key] = value;
		}
	}

	public static class Time {
		public static float time { get { return (float)Engine.time; } }
	}

	public static class Mathf {
		public static int RoundToInt (float f) {
			return (int)Math.Round (f);
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Application {
		public static string levelToLoad;

		public static void LoadLevel (string name) {
			levelToLoad = name;
		}
	}
}

namespace UnityEngine.SceneManagement {
}

namespace UnityEngine.Advertisements {
}
