// Stand-in of the Unity engine: a component that can be switched on and off. A script switched off
// while its object is active gets its OnDisable at once.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled {
			get { return on; }
			set {
				bool was = on;
				on = value;
				if (was && !value && this is MonoBehaviour script && gameObject.activeInHierarchy) {
					Engine.Call (script, "OnDisable");
				}
			}
		}
	}
}
