// Stand-in of the Unity engine: a rotation.
using System;

namespace UnityEngine
{
	/// <summary>
	/// A rotation stored as x, y, z, w and combined in Unity's order.
	/// </summary>
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0f, 0f, 0f, 1f); } }

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			double half = angle * Math.PI / 360.0;
			Vector3 a = axis.normalized * (float)Math.Sin (half);
			return new Quaternion (a.x, a.y, a.z, (float)Math.Cos (half));
		}

		// Turns about z, then x, then y, as Unity's Euler does.
		public static Quaternion Euler (float x, float y, float z)
		{
			return AngleAxis (y, Vector3.up) * AngleAxis (x, Vector3.right) * AngleAxis (z, Vector3.forward);
		}

		// The rotation whose forward is the given direction, with y up.
		public static Quaternion LookRotation (Vector3 forward)
		{
			Vector3 f = forward.normalized;
			Vector3 r = Vector3.Cross (Vector3.up, f).normalized;
			// A zero forward reaches this branch and gives a quarter turn about x, unlike Unity,
			// which returns identity for a zero viewing vector.
			if (r.magnitude == 0f) {
				return AngleAxis (f.y > 0f ? -90f : 90f, Vector3.right);
			}
			Vector3 u = Vector3.Cross (f, r);
			float trace = r.x + u.y + f.z;
			if (trace > 0f) {
				float s = (float)Math.Sqrt (trace + 1f) * 2f;
				return new Quaternion ((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4f);
			}
			if (r.x > u.y && r.x > f.z) {
				float s = (float)Math.Sqrt (1f + r.x - u.y - f.z) * 2f;
				return new Quaternion (s / 4f, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z) {
				float s = (float)Math.Sqrt (1f + u.y - r.x - f.z) * 2f;
				return new Quaternion ((u.x + r.y) / s, s / 4f, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float t = (float)Math.Sqrt (1f + f.z - r.x - u.y) * 2f;
			return new Quaternion ((f.x + r.z) / t, (f.y + u.z) / t, t / 4f, (r.y - u.x) / t);
		}

		public static Quaternion Inverse (Quaternion q)
		{
			return new Quaternion (-q.x, -q.y, -q.z, q.w);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Vector3.Cross (u, v) * 2f;
			return v + t * q.w + Vector3.Cross (u, t);
		}
	}
}
