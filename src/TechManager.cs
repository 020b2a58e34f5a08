/*
 * Keeps each acquired tech once, compared by instance, so a new object of the same tech class
 * counts as a different tech.
 */
using System.Collections.Generic;

namespace Planetbase
{
	public class TechManager : Singleton<TechManager>
	{
		private List<Tech> mAcquiredTechs = new List<Tech>();

		public void acquire(Tech tech)
		{
			if(!mAcquiredTechs.Contains(tech))
			{
				mAcquiredTechs.Add(tech);
			}
		}

		public bool isAcquired(Tech tech)
		{
			return mAcquiredTechs.Contains(tech);
		}
	}
}
