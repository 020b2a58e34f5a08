/*
 * Holds only the latest visitor event: each trigger replaces the previous one, and it is null
 * before the first.
 */
namespace Planetbase
{
	public class VisitorEventManager : Singleton<VisitorEventManager>
	{
		private VisitorEvent mCurrentEvent = null;

		public void onEventTriggered(VisitorEvent visitorEvent)
		{
			mCurrentEvent = visitorEvent;
		}

		public VisitorEvent getCurrentEvent()
		{
			return mCurrentEvent;
		}
	}
}
