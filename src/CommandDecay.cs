/*
 * Debug command that decays morale or nutrition by 0.25 through Character.decayAllIndicators. The
 * parameter must match exactly, in lowercase, or the command returns false.
 */
namespace Planetbase
{
	public class CommandDecay : Command
	{
		public override string getName()
		{
			return "decay";
		}

		public override string getHelp()
		{
			return "decay morale|nutrition";
		}

		public override bool run(string parameter)
		{
			if(parameter == "morale")
			{
				Character.decayAllIndicators(CharacterIndicator.Morale, 0.25f);
				return true;
			}

			if(parameter == "nutrition")
			{
				Character.decayAllIndicators(CharacterIndicator.Nutrition, 0.25f);
				return true;
			}

			return false;
		}
	}
}
