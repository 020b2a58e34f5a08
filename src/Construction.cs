/*
 * Damages constructions: a meteor zeroes the condition, and debug damage lowers it but not below
 * 0.
 */
using UnityEngine;

namespace Planetbase
{
	public abstract class Construction : Buildable
	{
		public void onMeteorImpact()
		{
			mCondition = 0.0f;
		}

		public void debugDamage(float amount)
		{
			mCondition = Mathf.Max(mCondition - amount, 0.0f);
		}
	}
}
