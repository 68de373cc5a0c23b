/*
 * Presents a baby rabbit through the rabbit view, so it inherits the color-based texture offset
 * set in RabbitMobView.Initialize; only its prefab and model type differ.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{

	public class RabbitChildMobView : RabbitMobView, IRabbitChildMobView
	{
		public RabbitChildMobView(
			[Resource("Prefabs/Entity/RabbitBaby", Name = "RabbitBaby", ScenePath = "Entities/Mobs")] TestableGameObject obj,
			IRabbitChildMob rabbitChildMapEntity,
			ISetupProtocolSettings protocolSettings, IUnityEventService unityEventService) :
			base(obj, rabbitChildMapEntity, protocolSettings, unityEventService)
		{

		}
	}
}
