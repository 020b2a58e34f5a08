// Stand-in for the Unity engine, which can't run here: the input of one frame, set by the player
// from the line it reads for that frame.
namespace UnityEngine
{
	public static class Input
	{
		public static KeyCode keyDown = KeyCode.None;
		// The text of the Toggle or Button clicked, the value the slider is moved to, and the text
		// typed, Enter included.
		public static string clicked;
		public static float? sliderValue;
		public static string inputString = string.Empty;

		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDown;
		}
	}

	public enum KeyCode
	{
		None,
		BackQuote,
		F1
	}
}
