/*
 * Tests share one static Player built on first use of Game, with test parallelization switched off
 * at assembly level so tests run one at a time against this shared state. Commands go through the
 * CommandRunner singleton as typed text and come back as the output string. The add helpers look
 * types up by case-insensitive name and place objects at ground level (y = 0) on the given x and
 * z.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Planetbase.Tests
{
	/// <summary>
	/// The one program all tests share, started as the player starts it, and lookups into its
	/// lists.
	/// </summary>
	public static class Game
	{
		public static readonly Player player;

		/// <summary>
		/// A static constructor runs before any member of Game is first used, so the Player exists
		/// before any command runs.
		/// </summary>
		static Game()
		{
			player = new Player();
		}

		public static string run(string command)
		{
			string output;
			CommandRunner.getInstance().run(command, out output);
			return output;
		}

		public static void execute(string command)
		{
			// Only the first word counts: "add x" must print "Executed add command".
			Assert.Equal("Executed " + command.Split(' ')[0] + " command", run(command));
		}

		public static Module addModule(string moduleType, float x, float z, BuildableState state = BuildableState.Built)
		{
			return Module.create(TypeList<ModuleType, ModuleTypeList>.findCaseInsensitive(moduleType), new Vector3(x, 0.0f, z), state);
		}

		public static Character addCharacter(string specialization, float x, float z)
		{
			return Character.create(TypeList<Specialization, SpecializationList>.findCaseInsensitive(specialization), new Vector3(x, 0.0f, z), Location.Exterior);
		}

		public static Resource addResource(float x, float z)
		{
			// Always takes the first resource type in the list.
			return Resource.create(TypeList<ResourceType, ResourceTypeList>.get()[0], new Vector3(x, 0.0f, z), Location.Exterior);
		}

		public static void placeCamera(float x, float z)
		{
			// Sets the camera 40 units above the given ground point.
			CameraManager.getInstance().getTransform().position = new Vector3(x, 40.0f, z);
		}

		public static void clearModules()
		{
			// Loops over a copy so that destroying modules cannot disturb enumeration of the
			// module list.
			foreach(Module module in Module.getModules().ToArray())
			{
				module.destroy();
			}
		}
	}
}
