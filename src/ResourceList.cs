/*
 * Holds one shared plain-colour material, created along with the singleton on first access.
 */
using UnityEngine;

namespace Planetbase
{
	/// <summary>
	/// The shared assets.
	/// </summary>
	public class ResourceList : Singleton<ResourceList>
	{
		public class MaterialList
		{
			public Material PlainColor = new Material();
		}

		public MaterialList Materials = new MaterialList();
	}
}
