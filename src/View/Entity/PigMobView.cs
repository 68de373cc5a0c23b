/*
 * Presents a pig model entity as a breedable mob view, forwarding the injected game object, model,
 * protocol settings and event service unchanged to its base.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{

	public class PigMobView : BreedableMobEntityView, IPigMobView
	{
		public PigMobView(
			[Resource("Prefabs/Entity/Pig", Name = "Pig", ScenePath = "Entities/Mobs")] TestableGameObject obj,
			IPigMob pigMapEntity,
			ISetupProtocolSettings protocolSettings, IUnityEventService eventService) : 
			base(obj, pigMapEntity, protocolSettings, eventService)
		{

		}

	}

}
