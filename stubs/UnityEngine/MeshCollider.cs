// Stand-in of the Unity engine: a MeshCollider, hit like any collider.
namespace UnityEngine
{
	public class MeshCollider : Collider
	{
	}
}
