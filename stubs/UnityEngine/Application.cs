// Stand-in of the Unity engine: the running game's scene index; LoadLevel loads a scene at the end of the frame.
namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel (int index)
		{
			Engine.pendingLevel = index;
		}
	}
}
