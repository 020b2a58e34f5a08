namespace Planetbase
{
	/// <summary>
	/// An event visitors bring, of a type and with a value.
	/// </summary>
	public class VisitorEvent
	{
		private VisitorEventType mVisitorEventType;
		private int mValue;

		public VisitorEvent(VisitorEventType visitorEventType, int value)
		{
			mVisitorEventType = visitorEventType;
			mValue = value;
		}

		public VisitorEventType getVisitorEventType()
		{
			return mVisitorEventType;
		}

		public int getValue()
		{
			return mValue;
		}
	}
}
