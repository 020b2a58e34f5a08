using System.Collections.Generic;

namespace Planetbase
{
	/// <summary>
	/// A catalogue of entries, filled in order by the constructor of L, which runs on first use.
	/// </summary>
	public class TypeList<T, L> where T : BaseType where L : TypeList<T, L>, new()
	{
		private static L mInstance;
		private List<T> mTypes = new List<T>();

		protected void add(T type)
		{
			mTypes.Add(type);
		}

		public static List<T> get()
		{
			if(mInstance == null)
			{
				mInstance = new L();
			}
			return mInstance.mTypes;
		}

		public static int getCount()
		{
			return get().Count;
		}

		/// <summary>
		/// Matches the whole name in any case.
		/// </summary>
		public static T findCaseInsensitive(string name)
		{
			return get().Find(type => type.getName().ToLower() == name.ToLower());
		}

		/// <summary>
		/// The first entry whose name contains the fragment in any case; an empty fragment finds
		/// nothing.
		/// </summary>
		public static T findPartial(string fragment)
		{
			if(fragment == string.Empty)
			{
				return null;
			}
			return get().Find(type => type.getName().ToLower().Contains(fragment.ToLower()));
		}
	}
}
