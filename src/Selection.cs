/*
 * Holds at most one selected object; deleting it destroys the object, so it leaves its kind's
 * list, and then clears the selection.
 */
namespace Planetbase
{
	public static class Selection
	{
		private static Selectable mSelected;

		public static void select(Selectable selectable)
		{
			mSelected = selectable;
		}

		public static Selectable getSelected()
		{
			return mSelected;
		}

		public static void deleteSelected()
		{
			mSelected.destroy();
			mSelected = null;
		}
	}
}
