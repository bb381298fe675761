// Stand-in of the Unity engine: a UI image; nothing is rendered.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public float fillAmount = 1f;
	}
}
