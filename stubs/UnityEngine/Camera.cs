// Stand-in of the Unity engine: a camera that looks along its forward with no perspective: a screen point is 100 pixels to a world unit off its axis.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		const float PixelsPerUnit = 100f;

		public static Camera main {
			get {
				GameObject go = GameObject.FindWithTag ("MainCamera");
				return go == null ? null : go.GetComponent<Camera> ();
			}
		}

		public Ray ScreenPointToRay (Vector3 position)
		{
			Vector3 offset = transform.rotation * new Vector3 (position.x / PixelsPerUnit, position.y / PixelsPerUnit, 0f);
			return new Ray (transform.position + offset, transform.forward);
		}

		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			Vector3 local = Quaternion.Inverse (transform.rotation) * (position - transform.position);
			return new Vector3 (local.x * PixelsPerUnit, local.y * PixelsPerUnit, local.z);
		}
	}
}
