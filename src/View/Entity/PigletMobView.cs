/*
 * Presents a piglet by reusing the whole pig view; only the prefab named in the Resource attribute
 * and the piglet model type differ.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{
	public class PigletMobView : PigMobView, IPigletMobView
	{
		public PigletMobView(
			[Resource("Prefabs/Entity/Piglet", Name = "Piglet", ScenePath = "Entities/Mobs")] TestableGameObject obj,
			IPigletMob pigletMapEntity,
			ISetupProtocolSettings protocolSettings,
			IUnityEventService eventService) : 
			base(obj, pigletMapEntity, protocolSettings, eventService)
		{
		}
	}

}
