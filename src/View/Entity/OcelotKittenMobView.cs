/*
 * Gives the ocelot kitten mob its own view, with the ocelot view's behaviour unchanged.
 */
using Planet.Model.Entity;
using Planet.Service.Tools;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{
	public class OcelotKittenMobView : OcelotMobView, IOcelotKittenMobView
	{
		/// <summary>
		/// The Resource attribute names the kitten prefab, object name and scene path, and every
		/// other argument passes unchanged to the ocelot base constructor.
		/// </summary>
		public OcelotKittenMobView(
			[Resource("Prefabs/Entity/OcelotKitten", Name = "OcelotKitten", ScenePath = "Entities/Mobs")]
			TestableGameObject obj,
			IOcelotKittenMob ocelot,
			IUnityEventService eventService,
			IToolsService toolsService,
			Model.Atlas.IAtlasResources atlasResources
		)
			: base(obj, ocelot, eventService, toolsService, atlasResources)
		{
		}
	}
}
