// Stand-in of the Unity engine: a UI image; nothing is rendered. Its fillAmount keeps within 0 to 1.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1f;

		public float fillAmount {
			get { return fill; }
			set { fill = System.Math.Clamp (value, 0f, 1f); }
		}
	}
}
