/*
 * Holds one grid cell's nodes; the graph adds to this list directly through getNodes.
 */
using System.Collections.Generic;

namespace Planetbase
{
	public class NavigationGraphCell
	{
		private List<NavigationNode> mNodes = new List<NavigationNode>();

		public List<NavigationNode> getNodes()
		{
			return mNodes;
		}
	}
}
