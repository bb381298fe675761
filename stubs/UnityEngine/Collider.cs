// Stand-in of the Unity engine: a collider: an upright box of the given size about its object's position (size is not Unity's).
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size = Vector3.one;
	}
}
