// Stand-in of the Unity engine: what a ray hit.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;

		public Transform transform {
			get { return collider == null ? null : collider.transform; }
		}
	}
}
