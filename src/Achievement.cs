namespace Planetbase
{
	/// <summary>
	/// An achievement, completed with its milestone.
	/// </summary>
	public class Achievement : BaseType
	{
	}

	public class FirstSteps : Achievement {}
	public class GrowingColony : Achievement {}
	public class ThrivingColony : Achievement {}
}
