// Stand-in of the Unity engine: a CharacterController, hit like any collider.
namespace UnityEngine
{
	public class CharacterController : Collider
	{
	}
}
