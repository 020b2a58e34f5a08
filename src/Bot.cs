namespace Planetbase
{
	/// <summary>
	/// A character of a bot specialization; damage lowers its condition.
	/// </summary>
	public class Bot : Character
	{
	}
}
