namespace Planetbase
{
	/// <summary>
	/// The one instance of a manager, lazily created on first use, not thread-safe.
	/// </summary>
	public class Singleton<T> where T : new()
	{
		private static T mInstance;

		public static T getInstance()
		{
			if(mInstance == null)
			{
				mInstance = new T();
			}
			return mInstance;
		}
	}
}
