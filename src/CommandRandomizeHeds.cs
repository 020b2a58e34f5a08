/*
 * Debug command that calls Human.debugRandomizeHeads, ignores its parameter, and always returns
 * true.
 */
using UnityEngine;

namespace Planetbase
{
	public class CommandRandomizeHeds : Command
	{
		public override string getName()
		{
			return "randomizeheads";
		}

		public override string getHelp()
		{
			return "randomizeheads";
		}

		public override bool run(string parameter)
		{
			Human.debugRandomizeHeads();
			return true;
		}
	}
}
