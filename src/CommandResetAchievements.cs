/*
 * Debug command that resets all achievements through AchievementManager, ignoring its parameter
 * and always returning true.
 */
using UnityEngine;

namespace Planetbase
{
	public class CommandResetAchievements : Command
	{
		public override string getName()
		{
			return "resetachievements";
		}

		public override string getHelp()
		{
			return "resetachievements";
		}

		public override bool run(string parameter)
		{
			AchievementManager.getInstance().resetAllAchievements();
			return true;
		}
	}
}
