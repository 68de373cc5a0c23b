/*
 * Gives the wolfling mob its own view, with the wolf view's behaviour unchanged.
 */
using Planet.Model.Entity;
using Planet.Service.Tools;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{
	public class WolflingMobView : WolfMobView, IWolflingMobView
	{
		/// <summary>
		/// The Resource attribute names the wolfling prefab, object name and scene path, and every
		/// other argument passes unchanged to the wolf base constructor.
		/// </summary>
		public WolflingMobView(
			[Resource("Prefabs/Entity/Wolfling", Name = "Wolfling", ScenePath = "Entities/Mobs")]
			TestableGameObject obj,
			IWolflingMob wolfling,
			IUnityEventService eventService,
			IToolsService toolsService,
			Model.Atlas.IAtlasResources atlasResources
		)
			: base(obj, wolfling, eventService, toolsService, atlasResources)
		{
		}
	}
}
