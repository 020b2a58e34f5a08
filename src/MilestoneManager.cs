/*
 * Records each completed milestone once, yet completes the linked achievement on every call, even
 * a repeat, which the achievement store ignores.
 */
using System.Collections.Generic;

namespace Planetbase
{
	public class MilestoneManager : Singleton<MilestoneManager>
	{
		private List<Milestone> mCompletedMilestones = new List<Milestone>();

		public void onMilestoneCompleted(Milestone milestone)
		{
			if(!mCompletedMilestones.Contains(milestone))
			{
				mCompletedMilestones.Add(milestone);
			}
			AchievementManager.getInstance().completeAchievement(milestone.getAchievement());
		}

		public bool isMilestoneCompleted(Milestone milestone)
		{
			return mCompletedMilestones.Contains(milestone);
		}
	}
}
