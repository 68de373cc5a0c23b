/*
 * Cow view that adds no members: its constructor forwards the game object, cow model, settings and
 * event service to BreedableMobEntityView.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using Planet.View.Entity.Mechanics;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.Entity
{
	public class CowMobView : BreedableMobEntityView, ICowMobView, IMobEntityView, IMapEntityView, IEntityView, IReleasable, ITestableComponent
	{
		/// <summary>
		/// obj is tagged with the Cow prefab path and the Entities/Mobs scene path.
		/// </summary>
		public CowMobView([Resource("Prefabs/Entity/Cow", Name="Cow", ScenePath="Entities/Mobs")] TestableGameObject obj, ICowMob cowMapEntity, ISetupProtocolSettings protocolSettings, IUnityEventService eventService) : base(obj, cowMapEntity, protocolSettings, eventService)
		{
		}
	}
}
