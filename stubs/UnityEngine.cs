// Stand-in for the Unity engine, not the engine: only the members that the scripts and the example call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		public static implicit operator bool (Object o) { return o != null; }
	}

	public class Component : Object {
		public GameObject gameObject;
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class MonoBehaviour : Component {}

	public class GameObject : Object {
		private readonly List<Component> components = new List<Component> ();
		public bool activeSelf = true;

		/// <summary>
		/// Unlike Unity, which calls Awake and OnEnable on a component added to an active object,
		/// this stub calls neither.
		/// </summary>
		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		/// <summary>
		/// Deactivating sends no OnDisable here, unlike Unity.
		/// </summary>
		public void SetActive (bool value) {
			bool wasActive = activeSelf;
			activeSelf = value;
			if (value && !wasActive)
				SendMessage ("OnEnable");
		}

		// Calls the method, public or private, on each component that has it.
		public void SendMessage (string methodName) {
			// A name no component has is skipped silently, where Unity logs an error by default.
			foreach (Component component in components.ToArray ()) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
				if (method != null)
					method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	public class RectTransform : Component {
		public Vector2 anchoredPosition;
		public Vector2 offsetMin;
		public Vector2 offsetMax;
	}

	public struct Vector2 {
		public float x;
		public float y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 right { get { return new Vector2 (1, 0); } }
		public static Vector2 up { get { return new Vector2 (0, 1); } }
		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static Vector2 operator * (float d, Vector2 a) { return a * d; }
	}

	public class Sprite : Object {}

	public static class Resources {
		// Finds the file under Resources beside the program whose path without extension is path.
		public static T Load<T> (string path) where T : Object, new() {
			string folder = Path.Combine (AppContext.BaseDirectory, "Resources", Path.GetDirectoryName (path));
			string fileName = Path.GetFileName (path);
			if (!Directory.Exists (folder) || !Directory.GetFiles (folder).Any (file => Path.GetFileNameWithoutExtension (file) == fileName))
				return null;
			return new T { name = fileName };
		}
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text;
	}

	public class Image : MonoBehaviour {
		public Sprite sprite;
	}
}
