/*
 * Forwards its game object, chicken model, protocol settings and event service unchanged to
 * BreedableMobEntityView, which supplies all the behavior.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using Planet.View.Entity.Mechanics;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.Entity
{
	public class ChickenMobView : BreedableMobEntityView, IChickenMobView, IMobEntityView, IMapEntityView, IEntityView, IReleasable, ITestableComponent
	{
		/// <summary>
		/// The Resource attribute on obj names the Chicken prefab and its Entities/Mobs scene path.
		/// </summary>
		public ChickenMobView([Resource("Prefabs/Entity/Chicken", Name="Chicken", ScenePath="Entities/Mobs")] TestableGameObject obj, IChickenMob chickenMapEntity, ISetupProtocolSettings protocolSettings, IUnityEventService unityEventService) : base(obj, chickenMapEntity, protocolSettings, unityEventService)
		{
		}
	}
}
