namespace Planetbase
{
	/// <summary>
	/// Something built in stages: it waits for its materials, then for a builder, then stands built
	/// and can be damaged.
	/// </summary>
	public abstract class Buildable : Selectable
	{
		protected BuildableState mState;
		protected ResourceAmounts mCosts;
		protected float mCondition = 1.0f;
		// Set by the player's controls, which are not part of this program.
		private bool mHighPriority = false;

		public BuildableState getState()
		{
			return mState;
		}

		public bool isAwaitingMaterials()
		{
			return mState == BuildableState.AwaitingMaterials;
		}

		public bool isAwaitingBuilder()
		{
			return mState == BuildableState.AwaitingBuilder;
		}

		public bool isBuilt()
		{
			return mState == BuildableState.Built;
		}

		public float getCondition()
		{
			return mCondition;
		}

		public bool isHighPriority()
		{
			return mHighPriority;
		}

		/// <summary>
		/// The costs still to be brought: all of them while awaiting materials, else none.
		/// </summary>
		public ResourceAmounts getPredictedPendingConstructionCosts(Character character)
		{
			return isAwaitingMaterials() ? mCosts : new ResourceAmounts();
		}

		public int getTargeterCount()
		{
			return getPotentialUserCount(null);
		}

		/// <summary>
		/// The characters heading for this buildable, the given one left out.
		/// </summary>
		public int getPotentialUserCount(Character character)
		{
			return Character.getCharacters().FindAll(user => user != character && user.getTarget() == this).Count;
		}

		public bool isDamaged(Specialization specialization)
		{
			return mCondition < 1.0f && specialization.repairsConstructions();
		}
	}
}
