using UnityEngine;

namespace Planetbase
{
	public class CameraManager : Singleton<CameraManager>
	{
		public Transform getTransform()
		{
			return Camera.main.transform;
		}

		public Vector3 getPosition()
		{
			return getTransform().position;
		}

		public Vector3 getDirection()
		{
			return getTransform().forward;
		}

		/// <summary>
		/// Moves the camera over the position, keeping its height.
		/// </summary>
		public void scrollToPosition(Vector3 position)
		{
			position.y = getPosition().y;
			getTransform().position = position;
		}
	}
}
