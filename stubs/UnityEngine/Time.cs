// Stand-in of the Unity engine: game time. deltaTime is the frame's time scaled by timeScale.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;

		public static float deltaTime { get; internal set; }

		public static float time {
			get { return (float)Engine.time; }
		}
	}
}
