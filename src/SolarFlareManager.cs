/*
 * Keeps a solar flare flag that triggering sets; nothing in this class clears it again.
 */
namespace Planetbase
{
	public class SolarFlareManager : Singleton<SolarFlareManager>
	{
		private bool mSolarFlareInProgress = false;

		public void triggerSolarFlare()
		{
			mSolarFlareInProgress = true;
		}

		public bool isSolarFlareInProgress()
		{
			return mSolarFlareInProgress;
		}
	}
}
