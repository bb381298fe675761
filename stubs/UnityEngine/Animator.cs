// Stand-in of the Unity engine: an animator with no clips: its state is the one Play set last ("idle" at first), tagged as the scene's stateTags (not Unity's) say; a state that the scene's clipLengths (not Unity's) give a length goes back to "idle" after it, the others loop; SetBool only keeps the value.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		public Dictionary<string, string> stateTags = new Dictionary<string, string> ();
		public Dictionary<string, float> clipLengths = new Dictionary<string, float> ();
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		string state = "idle";
		float playedAt;

		public void Play (string stateName)
		{
			state = stateName;
			playedAt = Time.time;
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
			float length;
			if (clipLengths.TryGetValue (state, out length) && Time.time - playedAt >= length) {
				state = "idle";
			}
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
