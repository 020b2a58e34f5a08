using System.Collections.Generic;

namespace Planetbase
{
	/// <summary>
	/// A bill of resources, one entry for each unit.
	/// </summary>
	public class ResourceAmounts
	{
		private List<ResourceType> mResourceTypes = new List<ResourceType>();

		public void add(ResourceType resourceType)
		{
			mResourceTypes.Add(resourceType);
		}

		public int getCount()
		{
			return mResourceTypes.Count;
		}

		public bool containsResourceType(ResourceType resourceType)
		{
			return mResourceTypes.Contains(resourceType);
		}
	}
}
