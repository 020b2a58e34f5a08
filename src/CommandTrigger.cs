/*
 * Debug command that starts a sandstorm, a solar flare or meteors. Sandstorm matches only in exact
 * lowercase, and the other words ignore case. A parameter that matches nothing returns false.
 */
using UnityEngine;

namespace Planetbase
{
	public class CommandTrigger : Command
	{
		public override string getName()
		{
			return "trigger";
		}

		public override string getHelp()
		{
			return "trigger sandstorm|meteor|meteorHere|meteorShower|solarflare";
		}

		public override bool run(string parameter)
		{
			if(parameter == "sandstorm")
			{
				SandstormManager.getInstance().triggerSandstorm();
				return true;
			}

			if(parameter.ToLower() == "solarflare")
			{
				SolarFlareManager.getInstance().triggerSolarFlare();
				return true;
			}

			if(parameter.ToLower() == "meteor")
			{
				MeteorManager.getInstance().spawnMeteor();
				return true;
			}
			else if(parameter.ToLower() == "meteorhere")
			{
				// meteorhere targets the module closest to a point 50 units along the camera
				// direction, and fails when there is no such module.
				Construction construction = Module.findClosest(CameraManager.getInstance().getPosition() + CameraManager.getInstance().getDirection() * 50.0f);
				if(construction != null)
				{
					MeteorManager.getInstance().spawnMeteor(construction.getPosition());
					return true;
				}
			}
			else if(parameter.ToLower() == "meteorshower")
			{
				// Two loops from -3 to 2 spawn 6 × 6 = 36 meteors; i and j are used only for
				// counting.
				for(int i = -3; i < 3; ++i)
				{
					for(int j = -3; j < 3; ++j)
					{
						MeteorManager.getInstance().spawnMeteor();
					}
				}
				return true;
			}
			return false;
		}
	}
}
