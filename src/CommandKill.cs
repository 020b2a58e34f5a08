/*
 * Debug command that kills all characters, or fully drains health and condition on the selected
 * character. It returns true for every parameter, so unknown words never report an invalid
 * command.
 */
using UnityEngine;

namespace Planetbase
{
	/// <summary>
	/// Debug command to kill everyone or selected colonbot
	/// </summary>
	public class CommandKill : Command
	{
		public override string getName()
		{
			return "kill";
		}

		public override string getHelp()
		{
			return "kill all|selection";
		}

		public override bool run(string parameter)
		{
			if(parameter == "all")
			{
				Character.debugKillAll();
				return true;
			}

			if(parameter == "selection")
			{
				Character selectedCharacter= Selection.getSelected() as Character;
				if(selectedCharacter != null)
				{
					// Both health and condition are drained, so this applies to any Character
					// subtype that is selected.
					selectedCharacter.decayIndicator(CharacterIndicator.Health, 1.0f);
					selectedCharacter.decayIndicator(CharacterIndicator.Condition, 1.0f);
				}
			}
			return true;
		}
	}
}
