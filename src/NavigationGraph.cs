using UnityEngine;

namespace Planetbase
{
	/// <summary>
	/// Navigation nodes filed in a grid of square cells over the map.
	/// </summary>
	public class NavigationGraph
	{
		public const int CellCount = 16;
		public const float CellSize = 10.0f;
		private const float NodeSpacing = 5.0f;
		private static NavigationGraph mExterior;
		private NavigationGraphCell[,] mCells = new NavigationGraphCell[CellCount, CellCount];

		public NavigationGraph()
		{
			for(int i = 0; i < CellCount; ++i)
			{
				for(int j = 0; j < CellCount; ++j)
				{
					mCells[i, j] = new NavigationGraphCell();
				}
			}
		}

		/// <summary>
		/// A regular lattice of nodes over the map, each linked to its neighbours; built on first
		/// use.
		/// </summary>
		public static NavigationGraph getExterior()
		{
			if(mExterior == null)
			{
				mExterior = new NavigationGraph();
				int nodeCount = (int)(CellCount * CellSize / NodeSpacing);
				NavigationNode[,] nodes = new NavigationNode[nodeCount, nodeCount];
				for(int i = 0; i < nodeCount; ++i)
				{
					for(int j = 0; j < nodeCount; ++j)
					{
						nodes[i, j] = mExterior.addNode(new Vector3((i + 0.5f) * NodeSpacing, 0.0f, (j + 0.5f) * NodeSpacing), null);
						if(i > 0)
						{
							nodes[i, j].link(nodes[i - 1, j]);
						}
						if(j > 0)
						{
							nodes[i, j].link(nodes[i, j - 1]);
						}
					}
				}
			}
			return mExterior;
		}

		/// <summary>
		/// One node inside each module, tagged with it.
		/// </summary>
		public static NavigationGraph getInterior()
		{
			NavigationGraph graph = new NavigationGraph();
			foreach(Module module in Module.getModules())
			{
				graph.addNode(module.getPosition(), module);
			}
			return graph;
		}

		private NavigationNode addNode(Vector3 position, Module tag)
		{
			NavigationNode node = new NavigationNode(position, tag);
			Vector2i indices = getCellIndices(position);
			getCell(indices.x, indices.y).getNodes().Add(node);
			return node;
		}

		public Vector2i getCellIndices(Vector3 position)
		{
			return new Vector2i((int)(position.x / CellSize), (int)(position.z / CellSize));
		}

		public NavigationGraphCell getCell(int i, int j)
		{
			return mCells[i, j];
		}
	}
}
