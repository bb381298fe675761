// Stand-in of the Unity engine: the state an Animator is in.
namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		readonly string name;
		readonly string tag;

		internal AnimatorStateInfo (string name, string tag)
		{
			this.name = name;
			this.tag = tag;
		}

		public bool IsName (string stateName)
		{
			return name == stateName;
		}

		public bool IsTag (string tagName)
		{
			return tag == tagName;
		}
	}
}
