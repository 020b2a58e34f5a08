namespace Planetbase
{
	/// <summary>
	/// One achievement for each milestone, in the milestones' order.
	/// </summary>
	public class AchievementList : TypeList<Achievement, AchievementList>
	{
		public AchievementList()
		{
			foreach(Milestone milestone in TypeList<Milestone, MilestoneList>.get())
			{
				add(milestone.getAchievement());
			}
		}
	}
}
