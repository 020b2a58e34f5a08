using System.Collections.Generic;
using UnityEngine;

namespace Planetbase
{
	public class MeteorManager : Singleton<MeteorManager>
	{
		private const float ImpactRadius = 10.0f;

		/// <summary>
		/// Strikes a module picked at random.
		/// </summary>
		public void spawnMeteor()
		{
			List<Module> modules = Module.getModules();
			if(modules.Count > 0)
			{
				spawnMeteor(modules[Random.Range(0, modules.Count)].getPosition());
			}
		}

		/// <summary>
		/// Strikes the construction nearest the position within the impact radius, unless the debug
		/// panel has every meteor intercepted.
		/// </summary>
		public void spawnMeteor(Vector3 position)
		{
			if(!DebugManager.getInstance().is100PercentInterceptionChance())
			{
				Construction construction = Module.findClosest(position);
				if(construction != null && (construction.getPosition() - position).magnitude < ImpactRadius)
				{
					construction.onMeteorImpact();
				}
			}
		}
	}
}
