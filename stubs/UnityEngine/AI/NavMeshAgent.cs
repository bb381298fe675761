// Stand-in of the Unity engine: a navigation agent with no mesh: the engine moves it straight toward its destination and stops it just within stoppingDistance.
namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public float stoppingDistance;
		public float speed = 3.5f;
		internal Vector3 destination;
		internal bool hasDestination;

		public bool SetDestination (Vector3 target)
		{
			destination = target;
			hasDestination = true;
			return true;
		}
	}
}
