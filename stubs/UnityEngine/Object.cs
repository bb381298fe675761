// Stand-in of the Unity engine: the base of every engine object. A destroyed object compares equal
// to null and is false in `if (obj)`; Destroy takes effect at the end of the frame.
namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		internal virtual bool IsAlive {
			get { return !destroyed; }
		}

		static bool Alive (Object o)
		{
			return !(o is null) && o.IsAlive;
		}

		public static bool operator == (Object a, Object b)
		{
			bool aNull = !Alive (a), bNull = !Alive (b);
			if (aNull || bNull) {
				return aNull && bNull;
			}
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool (Object o)
		{
			return Alive (o);
		}

		public override bool Equals (object other)
		{
			return ReferenceEquals (this, other);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		public override string ToString ()
		{
			return name;
		}

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			GameObject copy = source.CloneTree (null);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (original is GameObject) {
				return copy as T;
			}
			return copy.GetComponent (original.GetType ()) as T;
		}

		public static void Destroy (Object obj)
		{
			Destroy (obj, 0f);
		}

		public static void Destroy (Object obj, float t)
		{
			if (!(obj is null)) {
				Engine.DestroyLater (obj, t);
			}
		}

		// Called by the engine when a pending Destroy comes due.
		internal virtual void DestroyNow ()
		{
			destroyed = true;
		}
	}
}
