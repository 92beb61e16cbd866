// Stand-in of the Unity engine's UI (not the engine's code): the members that the game's scripts and the
// example call, so that texts, buttons and images can be set, read and clicked.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events {

	public delegate void UnityAction ();

	public class UnityEvent {
		List<UnityAction> calls = new List<UnityAction> ();

		public void AddListener (UnityAction call) {
			calls.Add (call);
		}

		public void Invoke () {
			foreach (UnityAction call in calls)
				call ();
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}

	public class Button : Behaviour {
		public bool interactable = true;
		public UnityEvent onClick = new UnityEvent ();
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}
}

namespace UnityEngine.EventSystems {

	public class EventSystem : Behaviour {
		public static EventSystem current = new EventSystem ();
		public GameObject currentSelectedGameObject;
	}
}
