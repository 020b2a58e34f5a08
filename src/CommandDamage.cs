/*
 * Debug command that damages a target chosen from the parameter. It tries, in order, the selected
 * construction or bot, then an operational module of a partially matched type, then a character
 * found by name. It returns false when nothing matches, so the runner reports an invalid command.
 */
using UnityEngine;

namespace Planetbase
{
	public class CommandDamage : Command
	{
		public override string getName()
		{
			return "damage";
		}

		public override string getHelp()
		{
			return "damage moduletype | selection | selectionhalf";
		}

		public override bool run(string parameter)
		{
			if(parameter == "selection" || parameter == "selectionhalf")
			{
				Construction construction = Selection.getSelected() as Construction;
				if(construction != null)
				{
					// For constructions, selection applies a full meteor impact and selectionhalf
					// applies 0.5 debug damage.
					if(parameter == "selection")
					{
						construction.onMeteorImpact();
					}
					else
					{
						construction.debugDamage(0.5f);
					}
					return true;
				}

				Bot bot = Selection.getSelected() as Bot;
				if(bot != null)
				{
					// For bots, selection drains 0.95 of condition and selectionhalf drains 0.5.
					if(parameter == "selection")
					{
						bot.decayIndicator(CharacterIndicator.Condition, 0.95f);
					}
					else
					{
						bot.decayIndicator(CharacterIndicator.Condition, 0.5f);
					}
					return true;
				}
			}

			// This is also reached when selection or selectionhalf finds no construction or bot
			// selected.
			ModuleType moduleType = TypeList<ModuleType, ModuleTypeList>.findPartial(parameter);
			Module module = Module.findOperational(moduleType);
			if(module != null)
			{
				module.onMeteorImpact();
				return true;
			}

			Character character = Character.find(parameter);
			if(character != null)
			{
				character.decayIndicator(CharacterIndicator.Condition, 0.5f);
				return true;
			}
			return false;
		}
	}
}
