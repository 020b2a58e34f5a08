namespace Planetbase
{
	/// <summary>
	/// Every kind of visitor event.
	/// </summary>
	public class VisitorEventTypeList : TypeList<VisitorEventType, VisitorEventTypeList>
	{
		public VisitorEventTypeList()
		{
			add(new Tourists());
			add(new Inspection());
			add(new Refugees());
		}
	}
}
