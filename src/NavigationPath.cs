/*
 * Keeps an ordered node sequence by holding the caller's list itself, so later changes to that
 * list show here.
 */
using System.Collections.Generic;

namespace Planetbase
{
	public class NavigationPath
	{
		private List<NavigationNode> mNodes;

		public NavigationPath(List<NavigationNode> nodes)
		{
			mNodes = nodes;
		}

		public List<NavigationNode> getNodes()
		{
			return mNodes;
		}
	}
}
