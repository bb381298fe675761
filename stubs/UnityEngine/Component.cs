// Stand-in of the Unity engine: a part attached to a GameObject.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Forwards tag, name and lookups to its owning GameObject; CloneFor is the shallow copy that
	/// Instantiate uses, and OnCloned lets a subclass refresh its own state.
	/// </summary>
	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject {
			get { return owner; }
		}

		public Transform transform {
			get { return owner.transform; }
		}

		public string tag {
			get { return owner.tag; }
			set { owner.tag = value; }
		}

		public override string name {
			get { return owner.name; }
			set { owner.name = value; }
		}

		internal override bool IsAlive {
			get { return !destroyed && owner.IsAlive; }
		}

		public T GetComponent<T> () where T : Component
		{
			return owner.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> () where T : Component
		{
			return owner.GetComponentInChildren<T> ();
		}

		public T[] GetComponentsInChildren<T> () where T : Component
		{
			return owner.GetComponentsInChildren<T> ();
		}

		public T GetComponentInParent<T> () where T : Component
		{
			for (Transform t = transform; t != null; t = t.parent) {
				T c = t.gameObject.GetComponent<T> ();
				if (c != null) {
					return c;
				}
			}
			return null;
		}

		internal Component CloneFor (GameObject copy)
		{
			Component c = (Component)MemberwiseClone ();
			c.owner = copy;
			c.OnCloned ();
			return c;
		}

		// Lets a copied component take fresh state of its own.
		internal virtual void OnCloned ()
		{
		}

		internal override void DestroyNow ()
		{
			base.DestroyNow ();
			owner.components.Remove (this);
		}
	}
}
