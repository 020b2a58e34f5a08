namespace Planetbase
{
	/// <summary>
	/// A stage of the colony's growth; completing it completes its achievement.
	/// </summary>
	public class Milestone : BaseType
	{
		private Achievement mAchievement;

		public Milestone(Achievement achievement)
		{
			mAchievement = achievement;
		}

		public Achievement getAchievement()
		{
			return mAchievement;
		}
	}

	public class Outpost : Milestone { public Outpost() : base(new FirstSteps()) {} }
	public class Settlement : Milestone { public Settlement() : base(new GrowingColony()) {} }
	public class Town : Milestone { public Town() : base(new ThrivingColony()) {} }
}
