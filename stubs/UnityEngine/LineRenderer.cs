// Stand-in of the Unity engine: a line drawn between its points; nothing is rendered.
namespace UnityEngine
{
	public class LineRenderer : Component
	{
		public bool enabled = true;
		Vector3[] points = new Vector3[2];

		public void SetPosition (int index, Vector3 position)
		{
			points[index] = position;
		}

		public Vector3 GetPosition (int index)
		{
			return points[index];
		}

		internal override void OnCloned ()
		{
			points = (Vector3[])points.Clone ();
		}
	}
}
