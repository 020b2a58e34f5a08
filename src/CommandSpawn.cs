/*
 * Debug command that creates something 20 units ahead of the camera at ground height. It tries, in
 * order, a resource type, a character of a specialization (guards are armed), then a merchant or
 * colonist ship. All lookups ignore case.
 */
using UnityEngine;

namespace Planetbase
{
	public class CommandSpawn : Command
	{
		public override string getName()
		{
			return "spawn";
		}

		public override string getHelp()
		{
			return "spawn resourceName|specialization|merchant|colonist";
		}

		public override bool run(string parameter)
		{
			// Spawn in the front of the camera.
			Transform cameraTransform = CameraManager.getInstance().getTransform();
			Vector3 position = cameraTransform.position;
			Vector3 frontVector = cameraTransform.forward;
			// Zeroing y before normalizing keeps the offset horizontal when the camera tilts; for
			// example, forward (0, -0.6, 0.8) becomes (0, 0, 1), so the point lands a full 20
			// units away.
			frontVector.y = 0.0f;
			frontVector.Normalize();
			position += frontVector * 20.0f;
			position.y = 0.0f;

			ResourceType resourceType = TypeList<ResourceType, ResourceTypeList>.findCaseInsensitive(parameter);
			if(resourceType != null)
			{
				Resource resource = Resource.create(resourceType, position, Location.Exterior);
				resource.drop(Resource.State.Idle);
				return true;
			}

			Specialization specialization = TypeList<Specialization, SpecializationList>.findCaseInsensitive(parameter);
			if(specialization != null)
			{
				Character character = Character.create(specialization, position, Location.Exterior);
				// Only a parameter spelled guard, in any case, arms the new character.
				if(parameter.ToLower() == "guard")
				{
					character.setArmed(true);
				}
				return true;
			}

			if(parameter.ToLower() == "merchant")
			{
				// The ship spawns report success without checking whether the attempt succeeded.
				LandingShipManager.getInstance().trySpawnMerchantShip();
				return true;
			}

			if(parameter.ToLower() == "colonist")
			{
				LandingShipManager.getInstance().trySpawnColonistShip();
				return true;
			}

			return false;
		}
	}
}
