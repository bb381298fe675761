// Stand-in of the Unity engine: the mouse, or a touch. Click (not Unity's) is the host's way to press the button.
namespace UnityEngine
{
	public static class Input
	{
		internal static bool mouseDown;

		public static Vector3 mousePosition { get; private set; }

		// Presses the left button at that screen point for the next frame.
		public static void Click (Vector3 screenPosition)
		{
			mousePosition = screenPosition;
			mouseDown = true;
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && mouseDown;
		}
	}
}
