/*
 * Defines module kinds whose construction bill is built from resource names, one unit per name,
 * each looked up in the resource catalogue.
 */
namespace Planetbase
{
	/// <summary>
	/// A kind of module, named with the resources its construction costs.
	/// </summary>
	public class ModuleType : BaseType
	{
		private ResourceAmounts mCosts = new ResourceAmounts();

		public ModuleType(params string[] costs)
		{
			foreach(string cost in costs)
			{
				// A name that matches no resource type adds null, which still counts in getCount;
				// for example, LandingPad's three names give a count of 3, two of them Metal.
				mCosts.add(TypeList<ResourceType, ResourceTypeList>.findCaseInsensitive(cost));
			}
		}

		public ResourceAmounts getCosts()
		{
			return mCosts;
		}
	}

	public class LandingPad : ModuleType { public LandingPad() : base("Metal", "Metal", "Bioplastic") {} }
	public class SolarPanel : ModuleType { public SolarPanel() : base("Metal", "Bioplastic") {} }
	public class OxygenGenerator : ModuleType { public OxygenGenerator() : base("Metal", "Spares") {} }
	public class Cabin : ModuleType { public Cabin() : base("Bioplastic", "Bioplastic") {} }
	public class Biodome : ModuleType { public Biodome() : base("Metal", "Bioplastic", "Bioplastic") {} }
}
