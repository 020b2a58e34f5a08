using UnityEngine;

namespace Planetbase
{
	/// <summary>
	/// Anything in the world the player can select: a character, a resource or a construction.
	/// </summary>
	public abstract class Selectable
	{
		protected Vector3 mPosition;

		public Vector3 getPosition()
		{
			return mPosition;
		}

		public void setPosition(Vector3 position)
		{
			mPosition = position;
		}

		public bool isSelected()
		{
			return Selection.getSelected() == this;
		}

		/// <summary>
		/// Takes the object out of the world: it leaves its kind's list.
		/// </summary>
		public abstract void destroy();
	}
}
