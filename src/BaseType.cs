namespace Planetbase
{
	/// <summary>
	/// Base of every type list entry; an entry is named after its class.
	/// </summary>
	public class BaseType
	{
		public string getName()
		{
			return GetType().Name;
		}

		public override string ToString()
		{
			return getName();
		}
	}
}
