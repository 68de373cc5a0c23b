/*
 * Binds a baby zombie model to a game object built from the ZombieBaby prefab, reusing all zombie
 * view behaviour unchanged.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{
    public class ZombieBabyMobView : ZombieMobView, IZombieBabyMobView
    {
        /// <summary>
        /// Adds no logic of its own; every argument goes straight to the zombie base constructor.
        /// </summary>
        public ZombieBabyMobView(
            [Resource("Prefabs/Entity/ZombieBaby", Name = "ZombieBaby", ScenePath = "Entities/Mobs")] TestableGameObject obj,
            IZombieBabyMob zombieBabyMapEntity,
            ISetupProtocolSettings protocolSettings, 
            IUnityEventService eventService) : base(obj, zombieBabyMapEntity, protocolSettings, eventService)
        {
        }
    }
}
