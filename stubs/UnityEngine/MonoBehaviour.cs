// Stand-in of the Unity engine: the base of every script. The engine calls Start once before the
// first Update, and Update each frame while the object is active and the script enabled.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine (string methodName)
		{
			MethodInfo m = Engine.FindMethod (GetType (), methodName);
			if (m == null) {
				Debug.Log ("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			IEnumerator routine = (IEnumerator)Engine.Invoke (m, this, null);
			return routine == null ? null : StartCoroutine (routine);
		}

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy) {
				Debug.Log ("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine (this, routine);
			Engine.routines.Add (c);
			c.Advance ();
			return c;
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		internal override void OnCloned ()
		{
			started = false;
		}
	}
}
