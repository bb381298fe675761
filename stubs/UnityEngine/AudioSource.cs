// Stand-in of the Unity engine: a sound source with no sound device: PlayOneShot keeps the clip in lastOneShot (not Unity's).
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip lastOneShot;

		public void PlayOneShot (AudioClip clip)
		{
			lastOneShot = clip;
		}
	}
}
