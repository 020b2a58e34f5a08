/*
 * Debug command that scrolls the camera to an object and selects it. It tries, in order: the
 * traded resource, a resource by numeric id, a character by name, then a character with a
 * case-insensitively matched specialization.
 */
using UnityEngine;

namespace Planetbase
{
	public class CommandFind : Command
	{
		public override string getName()
		{
			return "find";
		}

		public override string getHelp()
		{
			return "find characterName|specialization|tradedresource";
		}

		public override bool run(string parameter)
		{
			if(parameter == "tradedresource")
			{
				Resource resource = Resource.findTraded();
				if(resource != null)
				{
					CameraManager.getInstance().scrollToPosition(resource.getPosition());
					Selection.select(resource);
				}
				// tradedresource reports success even when no traded resource exists.
				return true;
			}

			int id;
			// A number that matches no resource falls through to the name and specialization
			// lookups.
			if(int.TryParse(parameter, out id))
			{
				Resource resource = Resource.find(id);
				if(resource != null)
				{
					CameraManager.getInstance().scrollToPosition(resource.getPosition());
					Selection.select(resource);
					return true;
				}
			}

			Character character = Character.find(parameter);
			if(character != null)
			{
				CameraManager.getInstance().scrollToPosition(character.getPosition());
				character.setPosition(character.getPosition());
				Selection.select(character);
				return true;
			}

			// Only one character is taken for the specialization: the one Character.find returns.
			Specialization specialization = TypeList<Specialization, SpecializationList>.findCaseInsensitive(parameter);
			if(specialization != null)
			{
				Character foundCharacter = Character.find(specialization);
				if(foundCharacter != null)
				{
					CameraManager.getInstance().scrollToPosition(foundCharacter.getPosition());
					foundCharacter.setPosition(foundCharacter.getPosition());
					Selection.select(foundCharacter);
					return true;
				}
			}

			return false;
		}
	}
}
