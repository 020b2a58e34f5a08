/*
 * Each value indexes a character's indicator array; health or condition at 0 kills it.
 */
namespace Planetbase
{
	public enum CharacterIndicator
	{
		Health,
		Condition,
		Morale,
		Nutrition
	}
}
