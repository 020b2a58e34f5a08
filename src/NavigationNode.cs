using System.Collections.Generic;
using UnityEngine;

namespace Planetbase
{
	/// <summary>
	/// A point characters walk through; an interior node is tagged with its module.
	/// </summary>
	public class NavigationNode
	{
		private Vector3 mPosition;
		private Module mTag;
		private List<NavigationNode> mLinks = new List<NavigationNode>();

		public NavigationNode(Vector3 position, Module tag)
		{
			mPosition = position;
			mTag = tag;
		}

		public void link(NavigationNode node)
		{
			mLinks.Add(node);
			node.mLinks.Add(this);
		}

		public Vector3 getPosition()
		{
			return mPosition;
		}

		public List<NavigationNode> getLinks()
		{
			return mLinks;
		}

		public Module getTag()
		{
			return mTag;
		}

		/// <summary>
		/// The modules standing on an exterior node; interior nodes are never blocked.
		/// </summary>
		public int getBlockerCount()
		{
			if(mTag != null)
			{
				return 0;
			}
			return Module.getModules().FindAll(module => (module.getPosition() - mPosition).magnitude < Module.Radius).Count;
		}

		public bool isActive()
		{
			return getBlockerCount() == 0;
		}
	}
}
