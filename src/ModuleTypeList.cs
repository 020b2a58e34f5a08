namespace Planetbase
{
	/// <summary>
	/// Every kind of module.
	/// </summary>
	public class ModuleTypeList : TypeList<ModuleType, ModuleTypeList>
	{
		public ModuleTypeList()
		{
			add(new LandingPad());
			add(new SolarPanel());
			add(new OxygenGenerator());
			add(new Cabin());
			add(new Biodome());
		}
	}
}
