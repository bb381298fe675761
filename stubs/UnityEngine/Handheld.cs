// Stand-in of the Unity engine: the handheld device; there is none, so it does not vibrate.
namespace UnityEngine
{
	public static class Handheld
	{
		public static void Vibrate ()
		{
		}
	}
}
