namespace Planetbase
{
	/// <summary>
	/// A kind of resource that characters carry and constructions cost.
	/// </summary>
	public class ResourceType : BaseType
	{
	}

	public class Metal : ResourceType {}
	public class Bioplastic : ResourceType {}
	public class Meal : ResourceType {}
	public class Spares : ResourceType {}
}
