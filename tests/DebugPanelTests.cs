/*
 * Tests the debug panel by driving the player: F1 opens it, a click on a toggle or button text
 * flips a flag in DebugManager, and the texts returned by each frame show what it drew. Other
 * tests call DebugManager and DebugRenderer directly. They count the scene objects filed under a
 * named group object such as NavGraph, NavPath or AStar. Each test that opens the panel clicks its
 * toggles off again and closes it with F1, leaving the shared DebugManager flags as it found them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Planetbase.Tests
{
	public class DebugPanelTests
	{
		/// <summary>
		/// Counts the children of the live group object of that name, giving 0 once the group has
		/// been destroyed or never made.
		/// </summary>
		private static int childCount(string group)
		{
			GameObject groupObject = GameObject.Find(group);
			return groupObject == null ? 0 : groupObject.transform.childCount;
		}

		[Fact]
		public void panelOpensOnF1AndDrawsTheNavGraphsAroundTheCamera()
		{
			// With the camera and a cabin at (85, 85), the exterior graph must include a cube
			// within 15 of the camera in x and z.
			Game.placeCamera(85.0f, 85.0f);
			Game.addModule("Cabin", 85.0f, 85.0f);
			// Opening the panel draws a text Debug among its labels.
			Assert.Contains("Debug", Game.player.frame("key F1"));
			Game.player.frame("click Exterior Nav Graph");
			int exterior = childCount("NavGraph");
			Vector3 cube = GameObject.Find("Cube").transform.position;
			Assert.InRange(cube.x, 70.0f, 100.0f);
			Assert.InRange(cube.z, 70.0f, 100.0f);
			Game.player.frame("click Interior Nav Graph");
			int both = childCount("NavGraph");
			Game.player.frame("click Exterior Nav Graph");
			int interior = childCount("NavGraph");
			Assert.True(exterior > 0 && interior > 0);
			// Both graphs are filed under the same NavGraph group, so with both on its count is
			// the sum of each alone; turning both off empties it.
			Assert.Equal(exterior + interior, both);
			Game.player.frame("click Interior Nav Graph");
			Assert.Equal(0, childCount("NavGraph"));
			// Closing the panel draws nothing.
			Assert.Empty(Game.player.frame("key F1"));
		}

		[Fact]
		public void panelSetsTheTimeOfDayAndShowsAchievementsAndTheCamera()
		{
			Game.player.frame("key F1");
			// Moving the slider to 0.25 sets the time of day, and the panel shows the value as
			// 0.25.
			Assert.Contains("0.25", Game.player.frame("slide 0.25"));
			Assert.Equal(0.25f, EnvironmentManager.getInstance().getTimeOfDay());

			Game.execute("unlock town");
			List<string> texts = Game.player.frame("click Show Achievements");
			Assert.Contains(AchievementManager.getInstance().getInterfaceName(), texts);
			List<Achievement> achievements = TypeList<Achievement, AchievementList>.get();
			for(int i = 0; i < achievements.Count; ++i)
			{
				// Each row shows the index from 1, a colon, the achievement and then " -
				// completed: " with True or False, so the first row starts "1: ".
				Assert.Contains((i + 1) + ": " + achievements[i] + " -  completed: " + AchievementManager.getInstance().isAchievementCompleted(achievements[i]), texts);
			}
			// After unlock town, the joined texts are expected to show ThrivingColony completed.
			Assert.Contains("ThrivingColony -  completed: True", string.Join("\n", texts));

			// Turning on Debug Camera draws "Camera Pos:" followed by the camera position in
			// one-decimal Vector3 form.
			Assert.Contains("Camera Pos:" + CameraManager.getInstance().getPosition(), Game.player.frame("click Debug Camera"));
			Game.player.frame("click Debug Camera");
			Game.player.frame("click Show Achievements");
			Game.player.frame("key F1");
		}

		[Fact]
		public void panelTogglesSetTheFlagsOtherSystemsRead()
		{
			DebugManager debugManager = DebugManager.getInstance();
			// Pairs each toggle text with the DebugManager query it flips. Each query must be
			// false before its click and true after.
			Dictionary<string, Func<bool>> flags = new Dictionary<string, Func<bool>>
			{
				{ "Inexpensive Buildings", debugManager.inexpensiveBuildings },
				{ "Extra Description Info", debugManager.showExtraDescriptionInfo },
				{ "Debug Camera", debugManager.isDebugCamera },
				{ "Show tops affects all buildings", debugManager.isHideAllTops },
				{ "Hide Connections", debugManager.isHideConnections },
				{ "100% meteor interception chance", debugManager.is100PercentInterceptionChance }
			};
			Game.player.frame("key F1");
			foreach(KeyValuePair<string, Func<bool>> flag in flags)
			{
				Assert.False(flag.Value());
				Game.player.frame("click " + flag.Key);
				Assert.True(flag.Value());
			}

			Module module = Game.addModule("Cabin", 120.0f, 120.0f);
			MeteorManager.getInstance().spawnMeteor(module.getPosition());
			// With 100% interception on, a meteor spawned at the cabin leaves its condition at 1.
			Assert.Equal(1.0f, module.getCondition());

			foreach(string text in flags.Keys)
			{
				// A second click on each toggle turns it off, and after closing, interception is
				// checked to be off.
				Game.player.frame("click " + text);
			}
			Game.player.frame("key F1");
			Assert.False(debugManager.is100PercentInterceptionChance());
		}

		[Fact]
		public void renderPathDrawsTheCharacterAndEachNodeOfItsPath()
		{
			Character character = Game.addCharacter("Worker", 10.0f, 10.0f);
			List<NavigationNode> nodes = NavigationGraph.getExterior().getCell(1, 1).getNodes();
			DebugManager.getInstance().renderPath(character, new NavigationPath(nodes));
			// The expected NavPath count is 1 + 2 × nodes, so four nodes give 9. A null path
			// leaves 1.
			Assert.Equal(1 + 2 * nodes.Count, childCount("NavPath"));
			DebugManager.getInstance().renderPath(character, null);
			Assert.Equal(1, childCount("NavPath"));
		}

		[Fact]
		public void aStarIsDrawnOnlyForTheSelectedCharacter()
		{
			Character selected = Game.addCharacter("Worker", 0.0f, 0.0f);
			Character other = Game.addCharacter("Worker", 0.0f, 0.0f);
			Selection.select(selected);
			NavigationNode node = NavigationGraph.getExterior().getCell(0, 0).getNodes()[0];
			Dictionary<NavigationNode, AStarNode> open = new Dictionary<NavigationNode, AStarNode> { { node, new AStarNode(node) } };
			Dictionary<NavigationNode, AStarNode> closed = new Dictionary<NavigationNode, AStarNode>();
			// The group is cleared first, so the count covers only this test.
			DebugRenderer.clearGroup("AStar");
			Game.player.frame("key F1");
			Game.player.frame("click A*");
			// onAStar draws nothing for an unselected character. For the selected one, with one
			// open node and none closed, the group gets 2 objects.
			DebugManager.getInstance().onAStar(other, open, closed, open[node]);
			Assert.Equal(0, childCount("AStar"));
			DebugManager.getInstance().onAStar(selected, open, closed, open[node]);
			Assert.Equal(2, childCount("AStar"));
			Game.player.frame("click A*");
			Game.player.frame("key F1");
		}

		[Fact]
		public void aiMessagesAreLoggedForTheSelectionOnlyWhenAsked()
		{
			Character selected = Game.addCharacter("Worker", 0.0f, 0.0f);
			Character other = Game.addCharacter("Worker", 0.0f, 0.0f);
			Selection.select(selected);
			TextWriter output = System.Console.Out;
			StringWriter log = new StringWriter();
			// Standard output is swapped for a StringWriter to catch what logAi prints, and it is
			// restored before the assert.
			System.Console.SetOut(log);
			Game.player.frame("key F1");
			DebugManager.getInstance().logAi(other, "unasked");
			Game.player.frame("click Debug AI Messages");
			DebugManager.getInstance().logAi(other, "anyone");
			Game.player.frame("click Debug AI Selection Only");
			DebugManager.getInstance().logAi(other, "not selected");
			DebugManager.getInstance().logAi(selected, "selected");
			Game.player.frame("click Debug AI Messages");
			Game.player.frame("click Debug AI Selection Only");
			Game.player.frame("key F1");
			System.Console.SetOut(output);
			// Nothing is logged before Debug AI Messages is on. After that any character logs, and
			// with Selection Only on, only the selected one does. Each line reads [character] then
			// the message.
			Assert.Equal("[" + other + "] anyone\n[" + selected + "] selected\n", log.ToString());
		}

		[Fact]
		public void debugRendererFilesLinesAndCubesUnderTheirGroup()
		{
			// Each line and cube becomes a GameObject named Line or Cube, parented to the group
			// object Test. The line's second position is its end, and the cube's size becomes its
			// scale on all three axes.
			DebugRenderer.addLine("Test", new Vector3(), new Vector3(1.0f, 2.0f, 3.0f), Color.red, 0.1f);
			DebugRenderer.addCube("Test", new Vector3(4.0f, 5.0f, 6.0f), Color.blue, 0.5f);
			Transform group = GameObject.Find("Test").transform;
			GameObject line = GameObject.Find("Line");
			GameObject cube = GameObject.Find("Cube");
			Assert.Same(group, line.transform.parent);
			Assert.Equal(new Vector3(1.0f, 2.0f, 3.0f), line.GetComponent<LineRenderer>().GetPosition(1));
			Assert.Same(group, cube.transform.parent);
			Assert.Equal(new Vector3(4.0f, 5.0f, 6.0f), cube.transform.position);
			Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), cube.transform.localScale);
			// Clearing the group destroys it with its children, so Find returns neither the group
			// nor these objects.
			DebugRenderer.clearGroup("Test");
			Assert.Null(GameObject.Find("Test"));
			Assert.NotSame(line, GameObject.Find("Line"));
			Assert.NotSame(cube, GameObject.Find("Cube"));
		}

		[Fact]
		public void buildInfoLabelsAreLaidLeftToRightOnTheBottomEdge()
		{
			// Labels are drawn as they are added. Metal starts at x 0, and A follows with a gap of
			// 5 and a width of 30. Each rests on the bottom edge at the stub's screen height of
			// 720. After clearing, Bioplastic starts again at x 0.
			GUI.drawn.Clear();
			DebugRenderer.clearBuildInfo();
			DebugRenderer.addBuildInfo("Metal");
			DebugRenderer.addBuildInfo("A");
			DebugRenderer.clearBuildInfo();
			DebugRenderer.addBuildInfo("Bioplastic");
			Rect first = GUI.drawn[0].rect;
			Rect second = GUI.drawn[1].rect;
			Assert.Equal(0.0f, first.x);
			Assert.Equal(first.width + 5.0f, second.x);
			Assert.Equal(30.0f, second.width);
			Assert.Equal(Screen.height, first.y + first.height);
			Assert.Equal(0.0f, GUI.drawn[2].rect.x);
		}
	}
}
