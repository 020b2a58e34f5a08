using System.Collections.Generic;
using UnityEngine;

namespace Planetbase
{
	/// <summary>
	/// A unit of a resource in the world, with a running id from 1.
	/// </summary>
	public class Resource : Selectable
	{
		public enum State
		{
			Idle,
			Traded
		}

		private static List<Resource> mResources = new List<Resource>();
		private static int mLastId = 0;
		private int mId;
		private ResourceType mResourceType;
		private State mState = State.Idle;

		public static Resource create(ResourceType resourceType, Vector3 position, Location location)
		{
			Resource resource = new Resource();
			resource.mId = ++mLastId;
			resource.mResourceType = resourceType;
			resource.mPosition = position;
			mResources.Add(resource);
			return resource;
		}

		public static Resource find(int id)
		{
			return mResources.Find(resource => resource.mId == id);
		}

		/// <summary>
		/// The first resource a merchant left for trade.
		/// </summary>
		public static Resource findTraded()
		{
			return mResources.Find(resource => resource.mState == State.Traded);
		}

		/// <summary>
		/// Puts the resource on the ground in the given state.
		/// </summary>
		public void drop(State state)
		{
			mPosition.y = 0.0f;
			mState = state;
		}

		public ResourceType getResourceType()
		{
			return mResourceType;
		}

		public override void destroy()
		{
			mResources.Remove(this);
		}
	}
}
