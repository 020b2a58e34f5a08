/*
 * Describes each job by two flags fixed at construction: done by a bot or a human, and whether it
 * repairs constructions.
 */
namespace Planetbase
{
	/// <summary>
	/// A character's job: whether it is done by a bot and whether it repairs constructions.
	/// </summary>
	public class Specialization : BaseType
	{
		private bool mBot;
		private bool mRepairsConstructions;

		public Specialization(bool bot, bool repairsConstructions)
		{
			mBot = bot;
			mRepairsConstructions = repairsConstructions;
		}

		public bool isBot()
		{
			return mBot;
		}

		public bool repairsConstructions()
		{
			return mRepairsConstructions;
		}
	}

	/// <summary>
	/// Of these six, Worker and Constructor are the ones that repair; Constructor is the only bot,
	/// so Character.create makes a Bot for it and a Human for the rest.
	/// </summary>
	public class Worker : Specialization { public Worker() : base(false, true) {} }
	public class Biologist : Specialization { public Biologist() : base(false, false) {} }
	public class Engineer : Specialization { public Engineer() : base(false, false) {} }
	public class Medic : Specialization { public Medic() : base(false, false) {} }
	public class Guard : Specialization { public Guard() : base(false, false) {} }
	public class Constructor : Specialization { public Constructor() : base(true, true) {} }
}
