/*
 * In-game console drawn on each GUI pass while enabled. Typing a newline into the input area sends
 * the whole text to CommandRunner, clears the input, and shows the reply above it.
 */
using UnityEngine;

namespace Planetbase
{
	public class Console : Singleton<Console>
	{
		private bool mEnabled = false;
		private string mConsoleText = string.Empty;
		private string mOutput = string.Empty;

	    public void onGui()
		{
			if(mEnabled)
			{
				GUI.SetNextControlName("Console");
				GUI.Label(new Rect(5, Screen.height - 200.0f, 400, 150), mOutput, GuiStyles.getInstance().getLabelStyle(FontSize.Normal, FontStyle.Normal, TextAnchor.LowerLeft, FontType.Normal));
				mConsoleText = GUI.TextArea(new Rect(5, Screen.height - 50.0f, 400, 25), mConsoleText);
				// Enter inserts a newline into the text area, and that newline acts as the submit
				// signal; the runner's Trim strips it off.
				if(mConsoleText.Contains("\n"))
				{
					string outputString;
					CommandRunner.getInstance().run(mConsoleText, out outputString);
					mConsoleText = string.Empty;
					mOutput = outputString;
				}
				// Refocusing every pass keeps keystrokes going into the console.
				GUI.FocusControl("Console");
			}
		}

		public void toggle()
		{
			mEnabled = !mEnabled;
			// Toggling either way clears both the input and the last reply.
			mOutput = string.Empty;
			mConsoleText = string.Empty;
		}
	}
}
