/*
 * Chick view built on ChickenMobView, so it shares the chicken view's breedable behavior while
 * passing a chick model, which the base accepts as a chicken model.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using System.Runtime.CompilerServices;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.Entity.Mobs
{
	public class ChickMobView : ChickenMobView, IChickMobView, IChickenMobView, IMobEntityView, IMapEntityView, IEntityView, IReleasable, ITestableComponent
	{
		/// <summary>
		/// obj's attribute names the Chick prefab rather than the Chicken prefab named on the base
		/// constructor.
		/// </summary>
		public ChickMobView([Resource("Prefabs/Entity/Chick", Name="Chick", ScenePath="Entities/Mobs")] TestableGameObject obj, IChickMob chickMapEntity, ISetupProtocolSettings protocolSettings, IUnityEventService unityEventService) : base(obj, chickMapEntity, protocolSettings, unityEventService)
		{
		}
	}
}
