// Stand-in of the Unity engine: text in the world; nothing is rendered.
namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text;
	}
}
