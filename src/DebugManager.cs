/*
 * Singleton debug panel drawn with immediate-mode GUI. Its toggles hold flags that other code
 * reads through the accessor methods, and it has helpers that draw navigation graphs, paths and A*
 * state into DebugRenderer groups. onGui resets a layout cursor to a fixed origin on every pass,
 * and each add helper moves the cursor down one row before drawing. Nav graph toggles redraw only
 * when their value changes.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Planetbase
{
	public class DebugManager : Singleton<DebugManager>
	{
		/// <summary>
		/// Row height, and also the step each add helper moves the cursor down.
		/// </summary>
		private const float Spacing = 20.0f;
		private const float PositionX = 20.0f;
		/// <summary>
		/// Top of the panel; the first row lands at 120 because the helpers advance the cursor
		/// before drawing.
		/// </summary>
		private const float PositionY = 100.0f;
		private const float Width = 240.0f;

		private string mInfoString = string.Empty;
		/// <summary>
		/// Layout cursor, reset in onGui on every pass.
		/// </summary>
		private Vector2 mPosition = new Vector2();
		private bool mEnabled = false;
		private bool mRenderInteriorNavGraph = false;
		private bool mRenderExteriorNavGraph = false;
		private bool mRenderNavPath = false;
		private bool mRenderAStar = false;
		private bool mDebugAiMessages = false;
		private bool mDebugAiSelectionOnly = false;
		private bool mDebugCamera = false;
		private bool mHideAllTops = false;
		private bool mExtraDescriptionInfo = false;
		private bool mInexpensiveBuildings = false;
		private bool mHideConnections = false;
		private bool mDebugGround = false;
		private bool mShowAchievements = false;
		private bool m100PercentInterceptionChance = false;
		/// <summary>
		/// Camera position taken when a graph was last drawn.
		/// </summary>
		private Vector3 mLastCameraPos;
		private GameObject mGroundBox;

		public void onGui()
		{
			if(mEnabled)
			{
				// Use a fixed layout instead of automatic layout in order to keep the button positions the same when there is only 1 character or 10 character.
				mPosition = new Vector2(PositionX, PositionY);
				GUI.Box(new Rect(10.0f, PositionY, 260.0f, 450.0f), "Debug");

				// The nav graph toggles go into locals rather than straight into the fields, so
				// the check below can spot a change and rebuild the drawing once.
				bool renderInteriorNavGraph = addToggle(mRenderInteriorNavGraph, "Interior Nav Graph");
				bool renderExteriorNavGraph = addToggle(mRenderExteriorNavGraph, "Exterior Nav Graph");
				mRenderNavPath = addToggle(mRenderNavPath, "Nav Path");
				mRenderAStar = addToggle(mRenderAStar, "A*");

				addSpacing();

				mDebugAiMessages = addToggle(mDebugAiMessages, "Debug AI Messages");
				mDebugAiSelectionOnly = addToggle(mDebugAiSelectionOnly, "Debug AI Selection Only");

				addSpacing();

				addLabel("Time of day");
				float timeOfDay = EnvironmentManager.getInstance().getTimeOfDay();
				// Writing back only on change leaves the time of day untouched on passes where the
				// slider is not moved.
				float newTimeOfDay = addSlider(timeOfDay);
				if(newTimeOfDay != timeOfDay)
				{
					EnvironmentManager.getInstance().setTimeOfDay(newTimeOfDay);
				}

				addSpacing();

				mInexpensiveBuildings = addToggle(mInexpensiveBuildings, "Inexpensive Buildings");
				mExtraDescriptionInfo = addToggle(mExtraDescriptionInfo, "Extra Description Info");
				mDebugCamera = addToggle(mDebugCamera, "Debug Camera");
				mHideAllTops = addToggle(mHideAllTops, "Show tops affects all buildings");
				mHideConnections = addToggle(mHideConnections, "Hide Connections");
				mDebugGround = addToggle(mDebugGround, "Debug Ground");
				mShowAchievements = addToggle(mShowAchievements, "Show Achievements");
				m100PercentInterceptionChance = addToggle(m100PercentInterceptionChance, "100% meteor interception chance");

				// refreshRendering destroys and rebuilds the cube and line objects, so it runs
				// only when a graph toggle flips, not on every pass.
				if(renderInteriorNavGraph != mRenderInteriorNavGraph || renderExteriorNavGraph != mRenderExteriorNavGraph)
				{
					mRenderInteriorNavGraph = renderInteriorNavGraph;
					mRenderExteriorNavGraph = renderExteriorNavGraph;
					refreshRendering();
				}

				if(mDebugCamera)
				{
					GUI.Box(new Rect(20.0f, 600.0f, 200.0f, 20.0f), "Camera Pos:" + CameraManager.getInstance().getPosition());
				}

				if(mShowAchievements)
				{
					GUI.Box(new Rect(400.0f, PositionY, 500.0f, 600.0f), AchievementManager.getInstance().getInterfaceName());
					// Each row sits 20 pixels below the last, starting at 150; for example, the
					// third achievement (i = 2) is drawn at y 190.
					for(int i = 0; i < TypeList<Achievement, AchievementList>.getCount(); ++i)
					{
						Achievement achievement = TypeList<Achievement, AchievementList>.get()[i];
						Rect achievementRect = new Rect(420.0f, 150.0f + (i * 20.0f), 500.0f, 25.0f);
						GUI.Label(achievementRect, (i + 1) + ": " + achievement + " -  completed: " + AchievementManager.getInstance().isAchievementCompleted(achievement));
					}
				}
				GUI.Label(new Rect(300.0f, 200.0f, 500.0f, 300.0f), mInfoString, GuiStyles.getInstance().getLabelStyle(FontSize.Normal, FontStyle.Normal, TextAnchor.UpperLeft, FontType.Normal));
			}
		}

		/// <summary>
		/// Moves the cursor down one row, then draws; returns the toggle state after this pass's
		/// input.
		/// </summary>
		private bool addToggle(bool state, string text)
		{
			mPosition.y += Spacing;
			return GUI.Toggle(new Rect(mPosition.x, mPosition.y, Width, Spacing), state, text);
		}

		private void addLabel(string text)
		{
			mPosition.y += Spacing;
			GUI.Label(new Rect(mPosition.x, mPosition.y, Width, Spacing), text);
		}

		/// <summary>
		/// A button half the row width on the next row; returns true on the pass it is clicked.
		/// </summary>
		private bool addButton(string text)
		{
			mPosition.y += Spacing;
			return GUI.Button(new Rect(mPosition.x, mPosition.y, 120.0f, Spacing), text);
		}

		// Returns the new value
		private float addSlider(float value)
		{
			// The value is shown to two decimals beside the 204-pixel slider, whose range is 0 to
			// 0.99.
			mPosition.y += Spacing;
			GUI.Label(new Rect(mPosition.x + 216.0f, mPosition.y, 36.0f, Spacing), value.ToString("n2"));
			return GUI.HorizontalSlider(new Rect(mPosition.x, mPosition.y, 204.0f, Spacing), value, 0.0f, 0.99f);
		}

		private string addTextArea(string text)
		{
			mPosition.y += Spacing;
			return GUI.TextArea(new Rect(mPosition.x, mPosition.y, Width, Spacing), text);
		}

		/// <summary>
		/// Leaves one empty row between groups of controls.
		/// </summary>
		private void addSpacing()
		{
			mPosition.y += Spacing;
		}

		public void update(float timeStep, int frameIndex)
		{
		}

		/// <summary>
		/// Both graphs share the "NavGraph" group, cleared here once before either is drawn.
		/// </summary>
		private void refreshRendering()
		{
			DebugRenderer.clearGroup("NavGraph");
			// A* markers are cleared too, so flipping a graph toggle also wipes the last A*
			// drawing.
			DebugRenderer.clearGroup("AStar");
			if(mRenderInteriorNavGraph)
			{
				renderGraph(NavigationGraph.getInterior());
			}
			if(mRenderExteriorNavGraph)
			{
				renderGraph(NavigationGraph.getExterior());
			}
		}

		/// <summary>
		/// Draws the 3 × 3 block of cells around the camera's cell: a cube for each node and a line
		/// for each of its links, all in the NavGraph group.
		/// </summary>
		public void renderGraph(NavigationGraph graph)
		{
			// Markers are raised half a unit so they sit above the ground.
			Vector3 navOffset = new Vector3(0.0f, 0.5f, 0.0f);
			mLastCameraPos = Camera.main.transform.position;

			// Only render cells around current camera position.
			Vector2i cameraIndices = graph.getCellIndices(mLastCameraPos);
			Vector2i minIndices = cameraIndices - new Vector2i(1, 1);
			Vector2i maxIndices = cameraIndices + new Vector2i(1, 1);
			// Indices are clamped to 0 to 15; for example, camera cell (0, 7) gives x from 0 to 1
			// and y from 6 to 8.
			minIndices.x = Mathf.Clamp(minIndices.x, 0, 15);
			minIndices.y = Mathf.Clamp(minIndices.y, 0, 15);
			maxIndices.x = Mathf.Clamp(maxIndices.x, 0, 15);
			maxIndices.y = Mathf.Clamp(maxIndices.y, 0, 15);

			for(int i = minIndices.x; i <= maxIndices.x; ++i)
			{
				for(int j = minIndices.y; j <= maxIndices.y; ++j)
				{
					// Neighbouring cells alternate white and gray by index parity, so their
					// boundaries can be told apart.
					Color baseColor = ((i + j) % 2 == 0) ? Color.white : Color.gray;
					foreach(NavigationNode node in graph.getCell(i, j).getNodes())
					{
						Color nodeColor = baseColor;
						if(!node.isActive())
						{
							nodeColor = Color.red;
						}
						// Colour rules stack. A white node with two blockers becomes (0.5, 0.5,
						// 0.5, 0.5), because Color times float also scales alpha; if it is also
						// tagged, blue drops to 0.
						if(node.getBlockerCount() > 1)
						{
							nodeColor *= 0.5f;
						}
						if(node.getTag() != null)
						{
							nodeColor.b -= 0.5f;
						}
						DebugRenderer.addCube("NavGraph", node.getPosition() + navOffset, nodeColor, 0.5f);

						// A link listed by both of its nodes is drawn once from each end.
						foreach(NavigationNode link in node.getLinks())
						{
							DebugRenderer.addLine("NavGraph", node.getPosition() + navOffset, link.getPosition() + navOffset, baseColor, 0.1f);
						}
					}
				}
			}
		}

		/// <summary>
		/// Replaces the NavPath drawing: a yellow cube at the character, blue cubes and segments
		/// along the path, and a yellow segment to the target.
		/// </summary>
		public void renderPath(Character character, NavigationPath path)
		{
			DebugRenderer.clearGroup("NavPath");
			Vector3 navOffset = new Vector3(0.0f, 0.5f, 0.0f);
			DebugRenderer.addCube("NavPath", character.getPosition() + navOffset, Color.yellow, 0.5f);
			// lastPosition chains each segment to the previous point, starting from the character.
			Vector3 lastPosition = character.getPosition();

			if(path != null)
			{
				foreach(NavigationNode node in path.getNodes())
				{
					DebugRenderer.addCube("NavPath", node.getPosition() + navOffset, Color.blue, 0.5f);
					DebugRenderer.addLine("NavPath", node.getPosition() + navOffset, lastPosition + navOffset, Color.blue, 0.2f);
					lastPosition = node.getPosition();
				}
			}
			// With a null path, this joins the character straight to its target.
			if(character.getTarget() != null)
			{
				DebugRenderer.addLine("NavPath", lastPosition + navOffset, character.getTargetPosition() + navOffset, Color.yellow, 0.2f);
				DebugRenderer.addCube("NavPath", character.getTargetPosition() + navOffset, Color.yellow, 0.5f);
			}
		}

		/// <summary>
		/// Replaces the A* drawing: open nodes in yellow, closed nodes in red, and the best open
		/// node as a larger green cube drawn last.
		/// </summary>
		public void renderAStar(Dictionary<NavigationNode, AStarNode> openNodes, Dictionary<NavigationNode, AStarNode> closedNodes, AStarNode minOpenNode)
		{
			DebugRenderer.clearGroup("AStar");
			Vector3 navOffset = new Vector3(0.0f, 0.5f, 0.0f);
			foreach(NavigationNode node in openNodes.Keys)
			{
				DebugRenderer.addCube("AStar", node.getPosition() + navOffset, Color.yellow, 0.4f);
			}
			foreach(NavigationNode node in closedNodes.Keys)
			{
				DebugRenderer.addCube("AStar", node.getPosition() + navOffset, Color.red, 0.4f);
			}
			// minOpenNode is dereferenced, so it must not be null.
			DebugRenderer.addCube("AStar", minOpenNode.getPosition() + navOffset, Color.green, 0.75f);
		}

		public void toggle()
		{
			mEnabled = !mEnabled;
		}

		/// <summary>
		/// Logs only when AI messages are on; with selection-only also on, it logs just the
		/// selected character.
		/// </summary>
		public void logAi(Character character, string message)
		{
			if(mDebugAiMessages)
			{
				if(character.isSelected() || !mDebugAiSelectionOnly)
				{
					Debug.Log("[" + character + "] " + message);
				}
			}
		}

		public bool isDebugCamera()
		{
			return mDebugCamera;
		}

		public bool isHideAllTops()
		{
			return mHideAllTops;
		}

		public bool isHideConnections()
		{
			return mHideConnections;
		}

		public bool showExtraDescriptionInfo()
		{
			return mExtraDescriptionInfo;
		}

		public bool inexpensiveBuildings()
		{
			return mInexpensiveBuildings;
		}

		public bool is100PercentInterceptionChance()
		{
			return m100PercentInterceptionChance;
		}

		/// <summary>
		/// Draws only for the selected character, and only while the A* toggle is on.
		/// </summary>
		public void onAStar(Character character, Dictionary<NavigationNode, AStarNode> openNodes, Dictionary<NavigationNode, AStarNode> closedNodes, AStarNode minOpenNode)
		{
			if(mRenderAStar && Selection.getSelected() == character)
			{
				renderAStar(openNodes, closedNodes, minOpenNode);
			}
		}
	}
}
