// Stand-in of the Unity engine: a physics body. AddForce pushes a body that is not kinematic for one physics step; the engine moves it by its velocity.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public float mass = 1f;
		public Vector3 velocity;

		public void AddForce (Vector3 force)
		{
			if (!isKinematic) {
				velocity += force * Time.fixedDeltaTime / mass;
			}
		}
	}
}
