// Stand-in of the Unity engine: a contact that physics reports to OnCollisionEnter, made from the collider touched.
namespace UnityEngine
{
	public class Collision
	{
		public readonly Collider collider;

		public Collision (Collider collider)
		{
			this.collider = collider;
		}

		public GameObject gameObject {
			get { return collider.gameObject; }
		}

		public Transform transform {
			get { return collider.transform; }
		}
	}
}
