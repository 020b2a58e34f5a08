using System.Collections.Generic;
using UnityEngine;

namespace Planetbase
{
	/// <summary>
	/// A module of the base; it blocks the exterior navigation nodes within its radius.
	/// </summary>
	public class Module : Construction
	{
		public const float Radius = 5.0f;
		private static List<Module> mModules = new List<Module>();
		private ModuleType mModuleType;

		public static Module create(ModuleType moduleType, Vector3 position, BuildableState state)
		{
			Module module = new Module();
			module.mModuleType = moduleType;
			module.mCosts = moduleType.getCosts();
			module.mPosition = position;
			module.mState = state;
			mModules.Add(module);
			return module;
		}

		public static List<Module> getModules()
		{
			return mModules;
		}

		/// <summary>
		/// A built module of that type that still has some condition.
		/// </summary>
		public static Module findOperational(ModuleType moduleType)
		{
			return mModules.Find(module => module.mModuleType == moduleType && module.isBuilt() && module.mCondition > 0.0f);
		}

		public static Module findClosest(Vector3 position)
		{
			Module closestModule = null;
			float closestDistanceSquared = float.MaxValue;
			foreach(Module module in mModules)
			{
				float distanceSquared = (module.getPosition() - position).sqrMagnitude;
				if(distanceSquared < closestDistanceSquared)
				{
					closestDistanceSquared = distanceSquared;
					closestModule = module;
				}
			}
			return closestModule;
		}

		public override void destroy()
		{
			mModules.Remove(this);
		}
	}
}
