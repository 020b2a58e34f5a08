namespace Planetbase
{
	/// <summary>
	/// Every milestone, in the order they are reached.
	/// </summary>
	public class MilestoneList : TypeList<Milestone, MilestoneList>
	{
		public MilestoneList()
		{
			add(new Outpost());
			add(new Settlement());
			add(new Town());
		}
	}
}
