// Stand-in of the Unity engine: an animator with no clips: its state is the one Play set last ("idle" at first), tagged as the scene's stateTags (not Unity's) say; SetBool only keeps the value.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		public Dictionary<string, string> stateTags = new Dictionary<string, string> ();
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		string state = "idle";

		public void Play (string stateName)
		{
			state = stateName;
		}

		public void SetBool (string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool (string name)
		{
			bool value;
			return bools.TryGetValue (name, out value) && value;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex)
		{
			string tag;
			stateTags.TryGetValue (state, out tag);
			return new AnimatorStateInfo (state, tag);
		}

		internal override void OnCloned ()
		{
			bools = new Dictionary<string, bool> (bools);
		}
	}
}
