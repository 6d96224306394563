// Stand-in for the Unity engine's objects and components (UnityEngine), with only what the
// scripts call. The host creates an object with a name and adds its components.
using System.Collections.Generic;

namespace UnityEngine {
	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.Objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			foreach (Component c in components) {
				if (c is T found)
					return found;
			}
			return default (T);
		}

		/// <summary>
		/// Unity's Find returns only active objects; this stub has no inactive state and returns
		/// the first object, in creation order, that has the name.
		/// </summary>
		public static GameObject Find (string name) {
			return Engine.Objects.Find (o => o.name == name);
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
		}

		public string name {
			get { return gameObject.name; }
		}
	}
}
