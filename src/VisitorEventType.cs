namespace Planetbase
{
	/// <summary>
	/// A kind of event that visitors bring.
	/// </summary>
	public class VisitorEventType : BaseType
	{
	}

	public class Tourists : VisitorEventType {}
	public class Inspection : VisitorEventType {}
	public class Refugees : VisitorEventType {}
}
