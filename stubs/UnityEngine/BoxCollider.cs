// Stand-in of the Unity engine: a BoxCollider, hit like any collider.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
	}
}
