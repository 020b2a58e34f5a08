// Stand-in for the Unity engine, which can't run here: an immediate-mode GUI that draws nothing,
// keeps the text of each Label and Box drawn, and answers its controls from the player's Input.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		private static string mNextControlName;
		private static string mFocusedControl;
		public static GUISkin skin = new GUISkin();
		// Each Label and Box drawn since the player last cleared the list.
		public static List<(Rect rect, string text)> drawn = new List<(Rect rect, string text)>();

		public static void Label(Rect position, string text)
		{
			drawn.Add((position, text));
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			drawn.Add((position, text));
		}

		public static void Box(Rect position, string text)
		{
			drawn.Add((position, text));
		}

		/// <summary>
		/// The focused text area receives the text typed in this frame.
		/// </summary>
		public static string TextArea(Rect position, string text)
		{
			string controlName = mNextControlName;
			mNextControlName = null;
			if(controlName != null && controlName == mFocusedControl)
			{
				text += Input.inputString;
			}
			return text;
		}

		public static bool Toggle(Rect position, bool value, string text)
		{
			return text == Input.clicked ? !value : value;
		}

		public static bool Button(Rect position, string text)
		{
			return text == Input.clicked;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			return Input.sliderValue ?? value;
		}

		public static void SetNextControlName(string name)
		{
			mNextControlName = name;
		}

		public static void FocusControl(string name)
		{
			mFocusedControl = name;
		}
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
	}

	public class GUIStyle
	{
		public int fontSize = 14;
		public FontStyle fontStyle;
		public TextAnchor alignment;

		/// <summary>
		/// Measures one line of text, each character half the font size wide.
		/// </summary>
		public Vector2 CalcSize(GUIContent content)
		{
			return new Vector2(content.text.Length * fontSize * 0.5f, fontSize + 6.0f);
		}
	}

	public class GUIContent
	{
		public string text = string.Empty;
	}

	public enum FontStyle
	{
		Normal
	}

	public enum TextAnchor
	{
		UpperLeft,
		LowerLeft
	}
}
