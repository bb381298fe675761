// Stand-in of the Unity engine: the player's log, kept in Engine.log; rays are not drawn.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.log.Add (message == null ? "Null" : message.ToString ());
		}

		public static void DrawRay (Vector3 start, Vector3 dir, Color color)
		{
		}
	}
}
