/*
 * Debug command that completes every milestone, or one milestone or tech matched by partial name.
 * Milestones are tried before techs, so a name that partially matches both only completes the
 * milestone.
 */
using UnityEngine;

namespace Planetbase
{
	public class CommandUnlock : Command
	{
		public override string getName()
		{
			return "unlock";
		}

		public override string getHelp()
		{
			return "unlock techName|milestoneName|allMilestones";
		}

		public override bool run(string parameter)
		{
			if(parameter.ToLower() == "allmilestones")
			{
				// Each milestone goes through onMilestoneCompleted one at a time, in list order.
				foreach(Milestone milestone in TypeList<Milestone, MilestoneList>.get())
				{
					MilestoneManager.getInstance().onMilestoneCompleted(milestone);
				}
				return true;
			}

			Milestone foundMilestone = TypeList<Milestone, MilestoneList>.findPartial(parameter);
			if(foundMilestone != null)
			{
				MilestoneManager.getInstance().onMilestoneCompleted(foundMilestone);
				return true;
			}

			// Techs are acquired through TechManager rather than marked complete.
			Tech foundTech = TypeList<Tech, TechList>.findPartial(parameter);
			if(foundTech != null)
			{
				TechManager.getInstance().acquire(foundTech);
				return true;
			}

			return false;
		}
	}
}
