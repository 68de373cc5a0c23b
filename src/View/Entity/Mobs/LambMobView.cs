/*
 * Presents a lamb model entity by reusing every sheep view behavior, changing only the prefab and
 * the model type passed to SheepMobView.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject.Impl;
using Uniject;

namespace Planet.View.Entity.Mobs
{
	public class LambMobView : SheepMobView, ILambMobView
	{
		public LambMobView(
			[Resource("Prefabs/Entity/Lamb", Name = "Lamb", ScenePath = "Entities/Mobs")]TestableGameObject obj,
			ILambMob modelEntity,
			ISetupProtocolSettings protocolSettings, IUnityEventService eventService) : base(obj, modelEntity, protocolSettings, eventService)
		{

		}
	}

}
