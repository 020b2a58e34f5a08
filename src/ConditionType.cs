namespace Planetbase
{
	/// <summary>
	/// A condition a human can suffer; a health decay time of 0 means it harms at once.
	/// </summary>
	public class ConditionType : BaseType
	{
		private float mHealthDecayTime;

		public ConditionType(float healthDecayTime)
		{
			mHealthDecayTime = healthDecayTime;
		}

		public float getHealthDecayTime()
		{
			return mHealthDecayTime;
		}
	}

	public class Injury : ConditionType { public Injury() : base(0.0f) {} }
	public class Flu : ConditionType { public Flu() : base(120.0f) {} }
	public class FoodPoisoning : ConditionType { public FoodPoisoning() : base(60.0f) {} }
}
