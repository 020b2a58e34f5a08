namespace Planetbase
{
	/// <summary>
	/// Ships land at the operational landing pad; with none, no ship comes.
	/// </summary>
	public class LandingShipManager : Singleton<LandingShipManager>
	{
		/// <summary>
		/// Brings one colonist of each human specialization.
		/// </summary>
		public void trySpawnColonistShip()
		{
			Module landingPad = findLandingPad();
			if(landingPad != null)
			{
				foreach(Specialization specialization in TypeList<Specialization, SpecializationList>.get())
				{
					if(!specialization.isBot())
					{
						Character.create(specialization, landingPad.getPosition(), Location.Exterior);
					}
				}
			}
		}

		/// <summary>
		/// Brings one resource of each type, left for trade.
		/// </summary>
		public void trySpawnMerchantShip()
		{
			Module landingPad = findLandingPad();
			if(landingPad != null)
			{
				foreach(ResourceType resourceType in TypeList<ResourceType, ResourceTypeList>.get())
				{
					Resource.create(resourceType, landingPad.getPosition(), Location.Exterior).drop(Resource.State.Traded);
				}
			}
		}

		private Module findLandingPad()
		{
			return Module.findOperational(TypeList<ModuleType, ModuleTypeList>.findCaseInsensitive("LandingPad"));
		}
	}
}
