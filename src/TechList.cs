/*
 * Fills the technology catalogue once on first lookup, in the order of these add calls.
 */
namespace Planetbase
{
	/// <summary>
	/// Every technology.
	/// </summary>
	public class TechList : TypeList<Tech, TechList>
	{
		public TechList()
		{
			add(new HighSpeedDrill());
			add(new Superconductors());
			add(new GeneticEngineering());
		}
	}
}
