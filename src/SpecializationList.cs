namespace Planetbase
{
	/// <summary>
	/// Every specialization; the humans' first, then the bot's.
	/// </summary>
	public class SpecializationList : TypeList<Specialization, SpecializationList>
	{
		public SpecializationList()
		{
			add(new Worker());
			add(new Biologist());
			add(new Engineer());
			add(new Medic());
			add(new Guard());
			add(new Constructor());
		}
	}
}
