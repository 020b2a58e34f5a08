/*
 * Records each completed achievement once in an in-memory list, so repeated completion keeps a
 * single entry, and a reset makes every achievement read as not completed again.
 */
using System.Collections.Generic;

namespace Planetbase
{
	/// <summary>
	/// Keeps the completed achievements in a local store.
	/// </summary>
	public class AchievementManager : Singleton<AchievementManager>
	{
		private List<Achievement> mCompletedAchievements = new List<Achievement>();

		public void completeAchievement(Achievement achievement)
		{
			// Entries are compared by instance, so a fresh object of the same achievement class
			// counts as a different one.
			if(!mCompletedAchievements.Contains(achievement))
			{
				mCompletedAchievements.Add(achievement);
			}
		}

		public bool isAchievementCompleted(Achievement achievement)
		{
			return mCompletedAchievements.Contains(achievement);
		}

		public void resetAllAchievements()
		{
			mCompletedAchievements.Clear();
		}

		public string getInterfaceName()
		{
			return "Local achievements";
		}
	}
}
