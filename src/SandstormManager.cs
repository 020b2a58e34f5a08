/*
 * Keeps a sandstorm flag that triggering sets; nothing in this class clears it again.
 */
namespace Planetbase
{
	public class SandstormManager : Singleton<SandstormManager>
	{
		private bool mSandstormInProgress = false;

		public void triggerSandstorm()
		{
			mSandstormInProgress = true;
		}

		public bool isSandstormInProgress()
		{
			return mSandstormInProgress;
		}
	}
}
