// Stand-in of the Unity engine: a colour.
namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color (1f, 0f, 0f, 1f); } }
	}
}
