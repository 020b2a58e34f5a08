/*
 * Fills the condition catalogue once on first lookup, in the order of these add calls.
 */
namespace Planetbase
{
	/// <summary>
	/// Every condition.
	/// </summary>
	public class ConditionTypeList : TypeList<ConditionType, ConditionTypeList>
	{
		public ConditionTypeList()
		{
			add(new Injury());
			add(new Flu());
			add(new FoodPoisoning());
		}
	}
}
