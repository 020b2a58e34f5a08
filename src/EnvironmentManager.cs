/*
 * Stores the time of day exactly as it is given, with no range check when it is set.
 */
namespace Planetbase
{
	public class EnvironmentManager : Singleton<EnvironmentManager>
	{
		private float mTimeOfDay = 0.0f;

		public float getTimeOfDay()
		{
			return mTimeOfDay;
		}

		public void setTimeOfDay(float timeOfDay)
		{
			mTimeOfDay = timeOfDay;
		}
	}
}
