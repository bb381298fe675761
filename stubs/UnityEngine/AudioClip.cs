// Stand-in of the Unity engine: a sound asset, blank.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
