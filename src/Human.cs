using UnityEngine;

namespace Planetbase
{
	public class Human : Character
	{
		private const int HeadCount = 8;
		private ConditionType mCondition = null;
		private int mHead = 0;

		public static Human findNearest(Vector3 position)
		{
			Human nearestHuman = null;
			float nearestDistanceSquared = float.MaxValue;
			foreach(Character character in mCharacters)
			{
				Human human = character as Human;
				if(human != null && (human.getPosition() - position).sqrMagnitude < nearestDistanceSquared)
				{
					nearestDistanceSquared = (human.getPosition() - position).sqrMagnitude;
					nearestHuman = human;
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
