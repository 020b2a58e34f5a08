// Stand-in for the engine's player, which can't run here: it starts the game's GameManager and runs
// one frame for each line read from standard input, printing what each frame draws.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class Player
{
	private GameObject mGameObject = new GameObject();

	public Player()
	{
		mGameObject.AddComponent<Planetbase.GameManager>();
		mGameObject.SendMessage("Start");
	}

	/// <summary>
	/// Runs one frame with the input of the line: `key NAME` presses a key, `click TEXT` clicks the
	/// toggle or button of that text, `slide VALUE` moves the slider, and any other line is typed,
	/// followed by Enter. Returns the text of each Label and Box drawn, empty ones left out.
	/// </summary>
	public List<string> frame(string line)
	{
		string[] words = line.Split(' ', 2);
		float value;
		if(words[0] == "key" && words.Length > 1)
		{
			System.Enum.TryParse(words[1], out Input.keyDown);
		}
		else if(words[0] == "click" && words.Length > 1)
		{
			Input.clicked = words[1];
		}
		else if(words[0] == "slide" && words.Length > 1 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
		{
			Input.sliderValue = value;
		}
		else
		{
			Input.inputString = line + "\n";
		}

		++Time.frameCount;
		mGameObject.SendMessage("Update");
		// As in the engine, OnGUI runs once for the input event, then once to repaint.
		mGameObject.SendMessage("OnGUI");
		Input.keyDown = KeyCode.None;
		Input.clicked = null;
		Input.sliderValue = null;
		Input.inputString = string.Empty;
		GUI.drawn.Clear();
		mGameObject.SendMessage("OnGUI");

		List<string> texts = new List<string>();
		foreach((Rect rect, string text) in GUI.drawn)
		{
			if(text != string.Empty)
			{
				texts.Add(text);
			}
		}
		return texts;
	}

	public static void Main()
	{
		Player player = new Player();
		string line;
		while((line = System.Console.ReadLine()) != null)
		{
			foreach(string text in player.frame(line))
			{
				System.Console.WriteLine(text);
			}
		}
	}
}
