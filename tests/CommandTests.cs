/*
 * Tests the debug console commands by running them through Game.execute or Game.run and checking
 * the world state each one leaves behind: resources, characters, modules, milestones, techs and
 * events. Game.run returns the console reply, so refused commands are recognised by the reply
 * "Invalid commnand". Game.execute is used where only the effect is checked. All tests reach the
 * same static Game, so several of them first kill every character, clear modules, remove traded
 * resources or place the camera. That way, what a command picks does not depend on what earlier
 * tests left.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Planetbase.Tests
{
	public class CommandTests
	{
		/// <summary>
		/// Probes Resource.find with ids from 1 upward until it returns this resource. The resource
		/// must be findable by some id, because the loop has no upper bound.
		/// </summary>
		private static int idOf(Resource resource)
		{
			int id = 1;
			while(Resource.find(id) != resource)
			{
				++id;
			}
			return id;
		}

		[Fact]
		public void consoleOpensOnBackQuoteAndRunsWhatIsTypedOnEnter()
		{
			// BackQuote opens the console, so each following line is typed into it and run on
			// Enter, and the reply is the first text drawn.
			Game.player.frame("key BackQuote");
			// The help reply is a single text with one entry per line: trimmed and split, it gives
			// the heading plus twelve more lines.
			string[] help = Game.player.frame("help")[0].Trim().Split('\n');
			Assert.Equal("Commands:", help[0]);
			Assert.Equal(13, help.Length);
			Assert.Contains("kill all|selection", help);
			Assert.Equal("Invalid commnand", Game.player.frame("fly away")[0]);
			// A second BackQuote closes the console again, so typed lines draw nothing.
			Game.player.frame("key BackQuote");
			Assert.Empty(Game.player.frame("help"));
		}

		[Theory]
		[InlineData("spawn dragon")]
		[InlineData("find nobody")]
		[InlineData("find 999999")]
		[InlineData("damage nothing")]
		[InlineData("trigger flood")]
		[InlineData("decay Morale")]
		[InlineData("unlock")]
		[InlineData("condition")]
		[InlineData("visitorEvent")]
		public void unknownOrEmptyParametersAreRefused(string command)
		{
			// With a worker in the world, each command is still refused because its parameter is
			// unknown, missing or matches no id.
			Game.addCharacter("Worker", 0.0f, 0.0f);
			Assert.Equal("Invalid commnand", Game.run(command));
		}

		[Fact]
		public void spawnPutsResourcesAndCharactersInFrontOfTheCamera()
		{
			Game.placeCamera(30.0f, 30.0f);
			Vector3 front = new Vector3(30.0f, 0.0f, 50.0f);
			// A new resource takes the next id, so the spawned metal is expected at id + 1. The
			// lower-case type name shows that METAL matched Metal regardless of case.
			int id = idOf(Game.addResource(0.0f, 0.0f));
			Game.execute("spawn METAL");
			Assert.Equal("Metal", Resource.find(id + 1).getResourceType().getName());
			// With the camera placed at (30, 30), spawns are expected at (30, 0, 50), which is 20
			// units further along z.
			Assert.Equal(front, Resource.find(id + 1).getPosition());

			// Killing everyone first makes the guard index 0 and the constructor index 1. The
			// guard must be an armed Human and the constructor an unarmed Bot.
			Character.debugKillAll();
			Game.execute("spawn guard");
			Game.execute("spawn constructor");
			Assert.IsType<Human>(Character.getCharacters()[0]);
			Assert.True(Character.getCharacters()[0].isArmed());
			Assert.Equal(front, Character.getCharacters()[0].getPosition());
			Assert.IsType<Bot>(Character.getCharacters()[1]);
			Assert.False(Character.getCharacters()[1].isArmed());
		}

		[Fact]
		public void shipsLandAtTheOperationalLandingPadAndNoneComeWithoutOne()
		{
			// Every operational landing pad and every traded resource is removed first, looping
			// because each find returns only one.
			ModuleType landingPad = TypeList<ModuleType, ModuleTypeList>.findCaseInsensitive("LandingPad");
			for(Module module = Module.findOperational(landingPad); module != null; module = Module.findOperational(landingPad))
			{
				module.destroy();
			}
			for(Resource resource = Resource.findTraded(); resource != null; resource = Resource.findTraded())
			{
				resource.destroy();
			}
			Character.debugKillAll();
			// Without a landing pad, spawning a colonist or a merchant adds no character and no
			// traded resource.
			Game.execute("spawn colonist");
			Game.execute("spawn merchant");
			Assert.Empty(Character.getCharacters());
			Assert.Null(Resource.findTraded());

			// With one pad, every spawned colonist is a Human standing at the pad's position, and
			// the merchant's traded resource lands there too.
			Module pad = Game.addModule("LandingPad", 20.0f, 20.0f);
			Game.execute("spawn colonist");
			Game.execute("spawn merchant");
			Assert.NotEmpty(Character.getCharacters());
			Assert.All(Character.getCharacters(), colonist => Assert.Equal(pad.getPosition(), colonist.getPosition()));
			Assert.All(Character.getCharacters(), colonist => Assert.IsType<Human>(colonist));
			Assert.Equal(pad.getPosition(), Resource.findTraded().getPosition());
		}

		[Fact]
		public void findSelectsAndScrollsToResourcesAndCharacters()
		{
			Game.placeCamera(0.0f, 0.0f);
			// Reuses a traded resource if one exists; otherwise it adds a resource and drops it in
			// the Traded state.
			Resource traded = Resource.findTraded() ?? Game.addResource(10.0f, 10.0f);
			traded.drop(Resource.State.Traded);
			Game.execute("find tradedresource");
			Assert.Same(traded, Selection.getSelected());
			// find also moves the camera to the target's x and z at a height of 40.
			Assert.Equal(new Vector3(traded.getPosition().x, 40.0f, traded.getPosition().z), CameraManager.getInstance().getPosition());

			Resource resource = Game.addResource(12.0f, 14.0f);
			// A number after find is taken as a resource id.
			Game.execute("find " + idOf(resource));
			Assert.Same(resource, Selection.getSelected());

			Character.debugKillAll();
			Character medic = Game.addCharacter("Medic", 30.0f, 50.0f);
			Character guard = Game.addCharacter("Guard", 60.0f, 70.0f);
			// An upper-cased name still finds the medic. find guard must select the only guard,
			// and the camera then sits above it at (60, 40, 70).
			Game.execute("find " + medic.ToString().ToUpper());
			Assert.Same(medic, Selection.getSelected());
			Game.execute("find guard");
			Assert.Same(guard, Selection.getSelected());
			Assert.Equal(new Vector3(60.0f, 40.0f, 70.0f), CameraManager.getInstance().getPosition());
		}

		[Fact]
		public void damageHurtsTheSelectionAModuleOfTheTypeOrACharacter()
		{
			Module module = Game.addModule("Cabin", 40.0f, 40.0f);
			Selection.select(module);
			// selectionhalf takes the selected cabin's condition from 1 to 0.5, and selection then
			// takes it to 0.
			Game.execute("damage selectionhalf");
			Assert.Equal(0.5f, module.getCondition());
			Game.execute("damage selection");
			Assert.Equal(0.0f, module.getCondition());

			Character bot = Game.addCharacter("Constructor", 0.0f, 0.0f);
			Selection.select(bot);
			Game.execute("damage selection");
			// For a selected bot, damage selection leaves its condition indicator at 0.05,
			// compared to 4 decimals, rather than 0.
			Assert.Equal(0.05f, bot.getIndicatorValue(CharacterIndicator.Condition), 4);

			Game.addModule("SolarPanel", 50.0f, 40.0f);
			Module solarPanel = Module.findOperational(TypeList<ModuleType, ModuleTypeList>.findCaseInsensitive("SolarPanel"));
			// The partial name solar picks the operational SolarPanel and zeroes its condition.
			Game.execute("damage solar");
			Assert.Equal(0.0f, solarPanel.getCondition());

			Character worker = Game.addCharacter("Worker", 0.0f, 0.0f);
			// Naming a character by its ToString text takes its condition to 0.5.
			Game.execute("damage " + worker);
			Assert.Equal(0.5f, worker.getIndicatorValue(CharacterIndicator.Condition));
		}

		[Fact]
		public void triggerStartsEventsAndSendsMeteorsAtModules()
		{
			Game.execute("trigger sandstorm");
			Assert.True(SandstormManager.getInstance().isSandstormInProgress());
			Game.execute("trigger solarFlare");
			Assert.True(SolarFlareManager.getInstance().isSolarFlareInProgress());

			Game.clearModules();
			Game.placeCamera(60.0f, 10.0f);
			// With every module cleared, meteorHere is refused.
			Assert.Equal("Invalid commnand", Game.run("trigger meteorHere"));
			List<Module> modules = new List<Module> { Game.addModule("Cabin", 20.0f, 60.0f), Game.addModule("Cabin", 100.0f, 60.0f) };
			// The camera stands at (60, 10) and the cabins at x 20 and 100 on z 60. meteor must
			// zero exactly one of these two cabins. meteorHere must zero the cabin at x 60
			// straight ahead and leave the pair as they were.
			Game.execute("trigger meteor");
			Assert.Single(modules, module => module.getCondition() == 0.0f);
			Module ahead = Game.addModule("Cabin", 60.0f, 60.0f);
			Game.execute("trigger meteorHere");
			Assert.Equal(0.0f, ahead.getCondition());
			Assert.Single(modules, module => module.getCondition() == 0.0f);
			// meteorShower must leave every module at condition 0.
			Game.execute("trigger meteorShower");
			Assert.All(Module.getModules(), module => Assert.Equal(0.0f, module.getCondition()));
		}

		[Fact]
		public void decayLowersMoraleOrNutritionOfEveryone()
		{
			Character human = Game.addCharacter("Biologist", 0.0f, 0.0f);
			Character bot = Game.addCharacter("Constructor", 0.0f, 0.0f);
			Game.execute("decay morale");
			Game.execute("decay nutrition");
			Game.execute("decay nutrition");
			// One decay morale leaves 0.75 and two decay nutrition leave 0.5, matching steps of
			// 0.25 from 1. Bots lose nutrition as well, and health is left at 1.
			Assert.Equal(0.75f, human.getIndicatorValue(CharacterIndicator.Morale));
			Assert.Equal(0.5f, bot.getIndicatorValue(CharacterIndicator.Nutrition));
			Assert.Equal(1.0f, bot.getIndicatorValue(CharacterIndicator.Health));
		}

		[Fact]
		public void unlockCompletesMilestonesWithTheirAchievementsAndAcquiresTechs()
		{
			// Achievements are reset first, so only those completed by this test count.
			Game.execute("resetachievements");
			Milestone settlement = TypeList<Milestone, MilestoneList>.findCaseInsensitive("Settlement");
			// settle picks the Settlement milestone. Completing it also completes its achievement,
			// but not the first achievement in the list.
			Game.execute("unlock settle");
			Assert.True(MilestoneManager.getInstance().isMilestoneCompleted(settlement));
			Assert.True(AchievementManager.getInstance().isAchievementCompleted(settlement.getAchievement()));
			Assert.False(AchievementManager.getInstance().isAchievementCompleted(TypeList<Achievement, AchievementList>.get()[0]));

			// unlock reaches techs by partial name too: drill acquires HighSpeedDrill.
			Game.execute("unlock drill");
			Assert.True(TechManager.getInstance().isAcquired(TypeList<Tech, TechList>.findCaseInsensitive("HighSpeedDrill")));

			Game.execute("unlock allMilestones");
			// allMilestones completes every milestone in the list.
			Assert.All(TypeList<Milestone, MilestoneList>.get(), milestone => Assert.True(MilestoneManager.getInstance().isMilestoneCompleted(milestone)));
		}

		[Fact]
		public void resetAchievementsUndoesEveryAchievement()
		{
			Game.execute("unlock allMilestones");
			Game.execute("resetachievements");
			// After every milestone has been completed, resetachievements must leave every
			// achievement uncompleted.
			Assert.All(TypeList<Achievement, AchievementList>.get(), achievement => Assert.False(AchievementManager.getInstance().isAchievementCompleted(achievement)));
		}

		[Fact]
		public void conditionStrikesTheHumanNearestTheCamera()
		{
			Game.placeCamera(150.0f, 150.0f);
			Human human = (Human)Game.addCharacter("Engineer", 150.0f, 150.0f);
			// The camera and the engineer share (150, 150). flu gives Flu and leaves health at 1,
			// while INJ gives Injury and drops health to 0.5.
			Game.execute("condition flu");
			Assert.Equal("Flu", human.getCondition().getName());
			Assert.Equal(1.0f, human.getIndicatorValue(CharacterIndicator.Health));
			Game.execute("condition INJ");
			Assert.Equal("Injury", human.getCondition().getName());
			Assert.Equal(0.5f, human.getIndicatorValue(CharacterIndicator.Health));
		}

		[Fact]
		public void destroyRemovesTheSelectionAndNeedsOne()
		{
			Resource resource = Game.addResource(0.0f, 0.0f);
			int id = idOf(resource);
			Selection.select(resource);
			// destroy removes the selected resource and clears the selection, so a second destroy
			// has nothing to act on and is refused.
			Game.execute("destroy");
			Assert.Null(Resource.find(id));
			Assert.Null(Selection.getSelected());
			Assert.Equal("Invalid commnand", Game.run("destroy"));
		}

		[Fact]
		public void visitorEventStartsAnEventOfTheTypeWithAValueFrom5To15()
		{
			// refug picks Refugees. InRange includes both ends, so the value may be 5 or 15.
			Game.execute("visitorEvent refug");
			VisitorEvent visitorEvent = VisitorEventManager.getInstance().getCurrentEvent();
			Assert.Equal("Refugees", visitorEvent.getVisitorEventType().getName());
			Assert.InRange(visitorEvent.getValue(), 5, 15);
		}

		[Fact]
		public void randomizeHeadsGivesEachHumanARandomHead()
		{
			Character.debugKillAll();
			// With twenty workers, the test expects more than one distinct head after randomizing,
			// and every head within 0 to 7.
			for(int i = 0; i < 20; ++i)
			{
				Game.addCharacter("Worker", i, 0.0f);
			}
			Game.execute("randomizeheads");
			HashSet<int> heads = new HashSet<int>();
			Character.getCharacters().ForEach(human => heads.Add(((Human)human).getHead()));
			Assert.True(heads.Count > 1);
			Assert.All(heads, head => Assert.InRange(head, 0, 7));
		}

		[Fact]
		public void killTakesTheSelectionOrEveryoneOutOfTheWorld()
		{
			Character victim = Game.addCharacter("Guard", 0.0f, 0.0f);
			Character survivor = Game.addCharacter("Guard", 0.0f, 0.0f);
			Selection.select(victim);
			// After the selected guard is killed, find refuses its name, while the other guard is
			// still found by its own; kill all then empties the list.
			Game.execute("kill selection");
			Assert.Equal("Invalid commnand", Game.run("find " + victim));
			Assert.Same(survivor, Character.find(survivor.ToString()));
			Game.execute("kill all");
			Assert.Empty(Character.getCharacters());
		}
	}
}
