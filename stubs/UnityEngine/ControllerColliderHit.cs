// Stand-in of the Unity engine: a contact that a CharacterController reports to OnControllerColliderHit, made from the collider touched.
namespace UnityEngine
{
	public class ControllerColliderHit
	{
		public readonly Collider collider;

		public ControllerColliderHit (Collider collider)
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
