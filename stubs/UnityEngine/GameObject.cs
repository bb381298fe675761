// Stand-in of the Unity engine: a scene object with a tag, an active flag, components and children.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Its first component is its Transform, and its lookups skip inactive objects and dead
	/// components.
	/// </summary>
	public sealed class GameObject : Object
	{
		/// <summary>
		/// Any string is accepted as a tag here, and FindWithTag with an unknown tag gives null,
		/// unlike Unity, which throws for a tag that is not defined.
		/// </summary>
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		internal bool isAsset;
		bool active = true;

		public GameObject () : this ("New Game Object")
		{
		}

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform {
			get { return (Transform)components[0]; }
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return active; }
		}

		// Active when it and all its parents are; an asset (a prefab outside the scene) never is.
		public bool activeInHierarchy {
			get {
				if (destroyed || !active) {
					return false;
				}
				Transform parent = transform.parent;
				return parent == null ? !isAsset : parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive (bool value)
		{
			// Deactivating calls no OnDisable here, unlike Unity.
			active = value;
			if (!value) {
				Engine.StopInactiveCoroutines ();
			}
		}

		public T GetComponent<T> () where T : Component
		{
			return GetComponent (typeof (T)) as T;
		}

		public Component GetComponent (Type type)
		{
			foreach (Component c in components) {
				if (type.IsInstanceOfType (c) && c.IsAlive) {
					return c;
				}
			}
			return null;
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.FindAll (c => c is T && c.IsAlive).ConvertAll (c => (T)c).ToArray ();
		}

		public T GetComponentInChildren<T> () where T : Component
		{
			List<T> found = new List<T> ();
			Collect (found, true);
			return found.Count > 0 ? found[0] : null;
		}

		public T[] GetComponentsInChildren<T> () where T : Component
		{
			List<T> found = new List<T> ();
			Collect (found, false);
			return found.ToArray ();
		}

		void Collect<T> (List<T> found, bool first) where T : Component
		{
			if (!activeInHierarchy || (first && found.Count > 0)) {
				return;
			}
			foreach (Component c in components) {
				if (c is T t && c.IsAlive) {
					found.Add (t);
				}
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Collect (found, first);
			}
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)AddComponent (typeof (T));
		}

		/// <summary>
		/// No Awake or OnEnable runs on the new component here, unlike Unity, which calls Awake at
		/// once on an active object.
		/// </summary>
		public Component AddComponent (Type componentType)
		{
			Component c = (Component)Activator.CreateInstance (componentType);
			c.owner = this;
			components.Add (c);
			return c;
		}

		// Calls every method of that name on this object's scripts, also private ones; a message
		// that nothing receives is logged.
		public void SendMessage (string methodName, object value = null)
		{
			if (!Deliver (methodName, value)) {
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
			}
		}

		// The same on this object and then on each of its parents.
		public void SendMessageUpwards (string methodName, object value = null)
		{
			bool received = false;
			for (Transform t = transform; t != null; t = t.parent) {
				received |= t.gameObject.Deliver (methodName, value);
			}
			if (!received) {
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
			}
		}

		bool Deliver (string methodName, object value)
		{
			bool received = false;
			if (!activeInHierarchy) {
				return false;
			}
			foreach (Component c in components.ToArray ()) {
				MethodInfo m = c is MonoBehaviour ? Engine.FindMethod (c.GetType (), methodName) : null;
				if (m != null && m.GetParameters ().Length <= 1) {
					Engine.Invoke (m, c, m.GetParameters ().Length == 0 ? null : new object[] { value });
					received = true;
				}
			}
			return received;
		}

		/// <summary>
		/// A name with slashes is matched whole here, not walked as a path as Unity does.
		/// </summary>
		public static GameObject Find (string name)
		{
			return Engine.objects.Find (go => go.name == name && go.activeInHierarchy);
		}

		public static GameObject FindWithTag (string tag)
		{
			foreach (GameObject go in Engine.objects) {
				if (go.tag == tag && go.activeInHierarchy) {
					return go;
				}
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.FindAll (go => go.tag == tag && go.activeInHierarchy).ToArray ();
		}

		// A copy of this object with its components and children, as Instantiate makes it.
		internal GameObject CloneTree (Transform parent)
		{
			GameObject copy = new GameObject (name);
			copy.tag = tag;
			copy.active = active;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.SetParentRaw (parent);
			foreach (Component c in components) {
				if (!(c is Transform) && c.IsAlive) {
					copy.components.Add (c.CloneFor (copy));
				}
			}
			foreach (Transform child in transform.children) {
				child.gameObject.CloneTree (copy.transform);
			}
			return copy;
		}

		internal override void DestroyNow ()
		{
			base.DestroyNow ();
			foreach (Transform child in transform.children.ToArray ()) {
				child.gameObject.DestroyNow ();
			}
			transform.SetParentRaw (null);
			Engine.objects.Remove (this);
		}
	}
}
