// Stand-in of the Unity engine: a legacy animation with no clips: CrossFade sets the one playing.
namespace UnityEngine
{
	public class Animation : Behaviour
	{
		string playing;

		public void CrossFade (string animation)
		{
			playing = animation;
		}

		public bool IsPlaying (string name)
		{
			return playing == name;
		}
	}
}
