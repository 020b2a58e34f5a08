/*
 * Adds to a character a chosen head and at most one condition, and searches the shared character
 * list for humans.
 */
using UnityEngine;

namespace Planetbase
{
	public class Human : Character
	{
		/// <summary>
		/// Heads are numbered 0 to 7, because Random.Range with int bounds leaves out the upper
		/// one.
		/// </summary>
		private const int HeadCount = 8;
		private ConditionType mCondition = null;
		private int mHead = 0;

		public static Human findNearest(Vector3 position)
		{
			Human nearestHuman = null;
			float nearestDistanceSquared = float.MaxValue;
			foreach(Character character in mCharacters)
			{
				float distanceSquared = (character.getPosition() - position).sqrMagnitude;
				// The distance is computed for every character, but only a human can win; the
				// strict less-than keeps the first human at equal distance, and no human gives
				// null.
				if(character is Human && distanceSquared < nearestDistanceSquared)
				{
					nearestDistanceSquared = distanceSquared;
					nearestHuman = (Human)character;
				}
			}
			return nearestHuman;
		}

		/// <summary>
		/// Gives each human one of the heads at random.
		/// </summary>
		public static void debugRandomizeHeads()
		{
			foreach(Character character in mCharacters)
			{
				Human human = character as Human;
				if(human != null)
				{
					human.mHead = Random.Range(0, HeadCount);
				}
			}
		}

		public void setCondition(ConditionType condition)
		{
			mCondition = condition;
		}

		public ConditionType getCondition()
		{
			return mCondition;
		}

		public int getHead()
		{
			return mHead;
		}
	}
}
