// Stand-in of the Unity engine: ray casts against the active, enabled colliders, each an upright box about its object's position. A collider that holds the ray's origin is not hit.
using System;

namespace UnityEngine
{
	public static class Physics
	{
		public static bool Raycast (Ray ray, out RaycastHit hitInfo)
		{
			return Raycast (ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);
		}

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit ();
			Vector3 d = direction.normalized;
			foreach (GameObject go in Engine.objects) {
				if (!go.activeInHierarchy) {
					continue;
				}
				foreach (Component c in go.components) {
					Collider col = c as Collider;
					float distance;
					if (col != null && col.enabled && col.IsAlive && Enter (col, origin, d, out distance) && distance <= maxDistance && (hitInfo.collider == null || distance < hitInfo.distance)) {
						hitInfo.collider = col;
						hitInfo.distance = distance;
						hitInfo.point = origin + d * distance;
					}
				}
			}
			return hitInfo.collider != null;
		}

		// Where the ray enters the collider's box, if it does.
		static bool Enter (Collider col, Vector3 origin, Vector3 d, out float distance)
		{
			Vector3 c = col.transform.position;
			float[] o = { origin.x - c.x, origin.y - c.y, origin.z - c.z };
			float[] dir = { d.x, d.y, d.z };
			float[] half = { col.size.x / 2f, col.size.y / 2f, col.size.z / 2f };
			float near = 0f, far = float.PositiveInfinity;
			bool inside = true;
			for (int i = 0; i < 3; i++) {
				inside &= Math.Abs (o[i]) <= half[i];
				if (dir[i] == 0f) {
					if (Math.Abs (o[i]) > half[i]) {
						near = float.PositiveInfinity;
					}
					continue;
				}
				float t1 = (-half[i] - o[i]) / dir[i], t2 = (half[i] - o[i]) / dir[i];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
			}
			distance = near;
			return !inside && near <= far;
		}
	}
}
