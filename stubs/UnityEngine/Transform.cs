// Stand-in of the Unity engine: an object's place, turn and parent; children move with it.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A local position and rotation under an optional parent; there is no scale, so world
	/// positions and directions ignore it, unlike Unity's Transform, which applies localScale.
	/// </summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		// Setting the parent keeps the object where it stands in the world.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				SetParentRaw (value);
				position = p;
				rotation = r;
			}
		}

		internal void SetParentRaw (Transform value)
		{
			if (parentTransform != null) {
				parentTransform.children.Remove (this);
			}
			parentTransform = value;
			if (value != null) {
				value.children.Add (this);
			}
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild (int index)
		{
			return children[index];
		}

		public Vector3 forward {
			get { return rotation * Vector3.forward; }
		}

		public Vector3 TransformDirection (Vector3 direction)
		{
			return rotation * direction;
		}

		public void LookAt (Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction.magnitude > 0f) {
				rotation = Quaternion.LookRotation (direction);
			}
		}

		public void LookAt (Transform target)
		{
			LookAt (target.position);
		}

		public void Rotate (Vector3 eulerAngles)
		{
			localRotation = localRotation * Quaternion.Euler (eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis (angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}
}
