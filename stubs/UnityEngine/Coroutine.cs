// Stand-in of the Unity engine: a running coroutine. It waits for WaitForSeconds in scaled game
// time (or one frame for anything else) and ends with its object's deactivation or destruction.
using System.Collections;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		double resumeAt;
		int frame;

		internal Coroutine (MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal bool Due {
			get { return Engine.frameCount > frame && Engine.time + 1e-6 >= resumeAt; }
		}

		internal void Advance ()
		{
			bool more;
			try {
				more = routine.MoveNext ();
			} catch (System.Exception e) {
				Engine.LogException (e);
				more = false;
			}
			if (!more) {
				Engine.routines.Remove (this);
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeAt = Engine.time + (wait == null ? 0f : wait.seconds);
			frame = Engine.frameCount;
		}
	}
}
