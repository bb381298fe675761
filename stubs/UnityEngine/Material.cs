// Stand-in of the Unity engine: a material asset, blank.
namespace UnityEngine
{
	public class Material : Object
	{
	}
}
