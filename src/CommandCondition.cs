/*
 * Debug command that gives the human nearest the camera a condition matched by partial name. When
 * that condition's health decay time is zero, it also drains half the human's health. It returns
 * false when either the condition or a human is missing.
 */
using UnityEngine;

namespace Planetbase
{
	public class CommandCondition : Command
	{
		public override string getName()
		{
			return "condition";
		}

		public override string getHelp()
		{
			return "condition conditionName";
		}

		public override bool run(string parameter)
		{
			ConditionType conditionType = TypeList<ConditionType, ConditionTypeList>.findPartial(parameter);
			if(conditionType != null)
			{
				Human closestHuman = Human.findNearest(CameraManager.getInstance().getPosition());
				if(closestHuman != null)
				{
					closestHuman.setCondition(conditionType);
					if(conditionType.getHealthDecayTime() == 0.0f)
					{
						closestHuman.decayIndicator(CharacterIndicator.Health, 0.5f);
					}
					return true;
				}
			}
			return false;
		}
	}
}
