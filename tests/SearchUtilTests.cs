/*
 * SearchUtil is checked for picking the nearest module in a list that meets a state or need,
 * measured from a Worker at the origin. A last test checks the order and count of the component
 * types loaded from the scene catalogue.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Planetbase.Tests
{
	public class SearchUtilTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so each test adds its own Worker at the
		/// origin, and distances below are measured from it.
		/// </summary>
		private Character mCharacter = Game.addCharacter("Worker", 0.0f, 0.0f);

		[Fact]
		public void findAwaitingMaterialsPicksTheNearestStillMissingResources()
		{
			Module cabin = Game.addModule("Cabin", 10.0f, 0.0f, BuildableState.AwaitingMaterials);
			Module solarPanel = Game.addModule("SolarPanel", 20.0f, 0.0f, BuildableState.AwaitingMaterials);
			List<Module> modules = new List<Module> { Game.addModule("Cabin", 5.0f, 0.0f, BuildableState.AwaitingBuilder), solarPanel, cabin };
			// The cabin at 5 is skipped because it awaits a builder, so the cabin at 10 beats the
			// solar panel at 20.
			Assert.Same(cabin, SearchUtil.findAwaitingMaterials(modules, mCharacter, (ResourceType)null));
			// With Metal asked for, the cabin is passed over and only the solar panel is expected
			// to still lack it.
			Assert.Same(solarPanel, SearchUtil.findAwaitingMaterials(modules, mCharacter, TypeList<ResourceType, ResourceTypeList>.findCaseInsensitive("Metal")));
			// No module here waits for Meal, so nothing is found.
			Assert.Null(SearchUtil.findAwaitingMaterials(modules, mCharacter, TypeList<ResourceType, ResourceTypeList>.findCaseInsensitive("Meal")));

			SortedList<float, Buildable> sorted = new SortedList<float, Buildable>();
			SearchUtil.findAwaitingMaterials(modules, mCharacter, sorted);
			// Entries are keyed by distance, 10 then 20, giving cabin before solar panel.
			Assert.Equal(new Buildable[] { cabin, solarPanel }, sorted.Values);

			Module mirrored = Game.addModule("Cabin", 0.0f, 10.0f, BuildableState.AwaitingMaterials);
			sorted.Clear();
			SearchUtil.findAwaitingMaterials(new List<Module> { cabin, mirrored }, mCharacter, sorted);
			// Both cabins lie 10 units away; both entries remaining, with cabin (first in the
			// list) kept first, shows that equal distances get distinct keys.
			Assert.Equal(new Buildable[] { cabin, mirrored }, sorted.Values);
		}

		[Fact]
		public void findPicksTheNearestInTheState()
		{
			Module built = Game.addModule("Cabin", 30.0f, 0.0f);
			List<Module> modules = new List<Module> { Game.addModule("Cabin", 40.0f, 0.0f), Game.addModule("Cabin", 1.0f, 0.0f, BuildableState.AwaitingBuilder), built };
			// The cabin 1 unit away is not Built, so the Built one at 30 beats the one at 40.
			Assert.Same(built, SearchUtil.find(modules, new Vector3(), BuildableState.Built, 0));
		}

		[Fact]
		public void findAwaitingBuilderPicksTheNearestAwaitingABuilder()
		{
			Module awaiting = Game.addModule("Cabin", 30.0f, 0.0f, BuildableState.AwaitingBuilder);
			List<Module> modules = new List<Module> { Game.addModule("Cabin", 40.0f, 0.0f, BuildableState.AwaitingBuilder), Game.addModule("Cabin", 1.0f, 0.0f), awaiting };
			// The Built cabin 1 unit away is excluded, so 30 beats 40.
			Assert.Same(awaiting, SearchUtil.findAwaitingBuilder(modules, mCharacter));
		}

		[Fact]
		public void findDamagedPicksTheNearestBuiltDamagedOneForARepairer()
		{
			Module damaged = Game.addModule("Cabin", 30.0f, 0.0f);
			Module farther = Game.addModule("Cabin", 40.0f, 0.0f);
			Module unbuilt = Game.addModule("Cabin", 2.0f, 0.0f, BuildableState.AwaitingBuilder);
			damaged.debugDamage(0.1f);
			farther.debugDamage(0.1f);
			unbuilt.debugDamage(0.1f);
			// The undamaged cabin at 1 and the damaged but unbuilt one at 2 are both passed over.
			List<Module> modules = new List<Module> { Game.addModule("Cabin", 1.0f, 0.0f), unbuilt, farther, damaged };
			Assert.Same(damaged, SearchUtil.findDamaged(modules, mCharacter, TypeList<Specialization, SpecializationList>.findCaseInsensitive("Worker")));
			// A Medic gets no repair target.
			Assert.Null(SearchUtil.findDamaged(modules, mCharacter, TypeList<Specialization, SpecializationList>.findCaseInsensitive("Medic")));
		}

		[Fact]
		public void componentTypeListRegistersEveryFittingInOrderAndRemovesTheSceneCatalogue()
		{
			GameObject sceneCatalogue = new GameObject();
			sceneCatalogue.name = "ComponentTypes";
			List<ComponentType> componentTypes = TypeList<ComponentType, ComponentTypeList>.get();
			// Loading the list removes the catalogue object created just before.
			Assert.Null(GameObject.Find("ComponentTypes"));
			// There are 43 types, with all names distinct and a fixed order checked at positions
			// 0, 13 and 42.
			Assert.Equal(43, componentTypes.Count);
			Assert.Equal(43, new HashSet<string>(componentTypes.ConvertAll(componentType => componentType.getName())).Count);
			Assert.IsType<MaizePad>(componentTypes[0]);
			Assert.IsType<Bed>(componentTypes[13]);
			Assert.IsType<Armory>(componentTypes[42]);
		}
	}
}
