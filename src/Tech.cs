namespace Planetbase
{
	/// <summary>
	/// A technology that can be acquired.
	/// </summary>
	public class Tech : BaseType
	{
	}

	public class HighSpeedDrill : Tech {}
	public class Superconductors : Tech {}
	public class GeneticEngineering : Tech {}
}
