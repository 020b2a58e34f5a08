/*
 * Debug command that triggers a visitor event of a partially matched type. The event's count is
 * random from 5 to 15, because Unity's integer Random.Range excludes its upper bound.
 */
using UnityEngine;

namespace Planetbase
{
	// Debug command to trigger visitor events
	public class CommandVisitorEvent : Command
	{
		public override string getName()
		{
			return "visitorEvent";
		}

		public override string getHelp()
		{
			return "visitorEvent eventName";
		}

		public override bool run(string parameter)
		{
			VisitorEventType visitorEventType = TypeList<VisitorEventType, VisitorEventTypeList>.findPartial(parameter);
			if(visitorEventType != null)
			{
				VisitorEventManager.getInstance().onEventTriggered(new VisitorEvent(visitorEventType, Random.Range(5, 16)));
				return true;
			}
			return false;
		}
	}
}
