using UnityEngine;

namespace Planetbase
{
	/// <summary>
	/// A navigation node's entry in an A* search; the search itself is not part of this program.
	/// </summary>
	public class AStarNode
	{
		private NavigationNode mNode;

		public AStarNode(NavigationNode node)
		{
			mNode = node;
		}

		public Vector3 getPosition()
		{
			return mNode.getPosition();
		}
	}
}
