// Stand-in of the Unity engine: a CapsuleCollider, hit like any collider.
namespace UnityEngine
{
	public class CapsuleCollider : Collider
	{
	}
}
