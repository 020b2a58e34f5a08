namespace Planetbase
{
	/// <summary>
	/// Every kind of resource.
	/// </summary>
	public class ResourceTypeList : TypeList<ResourceType, ResourceTypeList>
	{
		public ResourceTypeList()
		{
			add(new Metal());
			add(new Bioplastic());
			add(new Meal());
			add(new Spares());
		}
	}
}
