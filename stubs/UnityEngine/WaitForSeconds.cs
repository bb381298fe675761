// Stand-in of the Unity engine: a coroutine's wait in scaled game time.
namespace UnityEngine
{
	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
