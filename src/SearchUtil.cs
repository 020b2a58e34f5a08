/*
 * Nearest-candidate searches over an enumerable whose items are each cast to Buildable with as, so
 * every item must be a Buildable. Each search filters by a state check and keeps the closest match
 * to a position or character. Distances are compared squared, except in findDamaged, which uses
 * the real distance so a fixed 100-unit bonus can favour high-priority repairs.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Planetbase
{
	/// <summary>
	/// Class to search for various game objects (tends to uses objects as IEnumerable types rather than going straigth to the object list so can be less efficient than specific searches and inefficiently written)
	/// </summary>
	public class SearchUtil
	{
		/// <summary>
		/// Returns the nearest buildable awaiting materials whose predicted pending costs for this
		/// character are non-empty and, when resourceType is not null, include that type; returns
		/// null when none qualifies.
		/// </summary>
		public static Buildable findAwaitingMaterials<T>(IEnumerable<T> buildables, Character character, ResourceType resourceType)
		{
			// Starting at float.MaxValue lets the first match win; strict less-than keeps the
			// earlier of two equally distant buildables.
			float closestDistanceSquared = float.MaxValue;
			Buildable closestBuildable = null;
			Vector3 position = character.getPosition();
			foreach(T item in buildables)
			{
				Buildable buildable = item as Buildable;
				if(buildable.isAwaitingMaterials())
				{
					ResourceAmounts requiredResources = buildable.getPredictedPendingConstructionCosts(character);
					if(requiredResources.getCount() > 0 && (resourceType == null || requiredResources.containsResourceType(resourceType)))
					{
						float distanceSquared = (buildable.getPosition() - position).sqrMagnitude;
						if(distanceSquared < closestDistanceSquared)
						{
							closestDistanceSquared = distanceSquared;
							closestBuildable = buildable;
						}
					}
				}
			}
			return closestBuildable;
		}

		/// <summary>
		/// Fills sortedList keyed by squared distance, nearest first. SortedList rejects duplicate
		/// keys, so a tie takes the next float up and both buildables are kept, the first one first.
		/// </summary>
		public static void findAwaitingMaterials<T>(IEnumerable<T> buildables, Character character, SortedList<float, Buildable> sortedList)
		{
			Vector3 position = character.getPosition();
			foreach(T item in buildables)
			{
				Buildable buildable = item as Buildable;
				if(buildable.isAwaitingMaterials())
				{
					ResourceAmounts requiredResources = buildable.getPredictedPendingConstructionCosts(character);
					if(requiredResources.getCount() > 0)
					{
						float distanceSquared = (buildable.getPosition() - position).sqrMagnitude;
						// Keys left from earlier calls count as well. For example, if 4.0 is
						// taken, the next buildable at 4.0 is stored at the next float above it,
						// about 4.0000005.
						while(sortedList.ContainsKey(distanceSquared))
						{
							distanceSquared = System.MathF.BitIncrement(distanceSquared);
						}
						sortedList.Add(distanceSquared, buildable);
					}
				}
			}
		}

		/// <summary>
		/// Returns the nearest buildable in the given state with at most maxTargets targeters; for
		/// example, maxTargets 0 allows only buildables nobody targets.
		/// </summary>
		public static Buildable find<T>(IEnumerable<T> buildables, Vector3 position, BuildableState state, int maxTargets)
		{
			float closestDistanceSquared = float.MaxValue;
			Buildable closestBuildable = null;
			foreach(T item in buildables)
			{
				Buildable buildable = item as Buildable;
				if(buildable.getState() == state && buildable.getTargeterCount() <= maxTargets)
				{
					float distanceSquared = (buildable.getPosition() - position).sqrMagnitude;
					if(distanceSquared < closestDistanceSquared)
					{
						closestDistanceSquared = distanceSquared;
						closestBuildable = buildable;
					}
				}
			}
			return closestBuildable;
		}

		/// <summary>
		/// Returns the nearest buildable awaiting a builder whose potential user count for this
		/// character is zero, or null.
		/// </summary>
		public static Buildable findAwaitingBuilder<T>(IEnumerable<T> buildables, Character character)
		{
			float closestDistanceSquared = float.MaxValue;
			Buildable closestBuildable = null;
			foreach (T item in buildables)
			{
				Buildable buildable = item as Buildable;
				if(buildable.isAwaitingBuilder() && buildable.getPotentialUserCount(character) == 0)
				{
					float distanceSquared = (buildable.getPosition() - character.getPosition()).sqrMagnitude;
					if(distanceSquared < closestDistanceSquared)
					{
						closestDistanceSquared = distanceSquared;
						closestBuildable = buildable;
					}
				}
			}
			return closestBuildable;
		}

		/// <summary>
		/// Returns the damaged, built buildable with the lowest score, where the score is real
		/// distance minus 100 for high-priority buildables; the potential user count for the
		/// character must be zero.
		/// </summary>
		public static Buildable findDamaged<T>(IEnumerable<T> buildables, Character character, Specialization specialization)
		{
			float closestDistance = float.MaxValue;
			Buildable closestBuildable = null;
			foreach (T item in buildables)
			{
				Buildable buildable = item as Buildable;
				if(buildable.isDamaged(specialization) && buildable.isBuilt() && buildable.getPotentialUserCount(character) == 0)
				{
					float distance = (buildable.getPosition() - character.getPosition()).magnitude;

					// A high-priority repair beats a normal one up to 100 units nearer; for
					// example, a high-priority one at 120 scores 20 and wins over a normal one at
					// 30.
					if(buildable.isHighPriority())
						distance -= 100f;

					if(distance < closestDistance)
					{
						closestDistance = distance;
						closestBuildable = buildable;
					}
				}
			}
			return closestBuildable;
		}
	}
}
