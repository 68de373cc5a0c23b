/*
 * Binds a zombie model to a game object created from the Zombie prefab and placed under
 * Entities/Mobs, with all behaviour coming from MobEntityView.
 */
using Planet.Model.Entity;
using Planet.Model.Options;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Entity
{
    public class ZombieMobView : MobEntityView, IZombieMobView
    {
        public ZombieMobView(
            [Resource("Prefabs/Entity/Zombie", Name = "Zombie", ScenePath = "Entities/Mobs")] TestableGameObject obj,
            IZombieMob zombieMapEntity,   
            ISetupProtocolSettings protocolSettings, 
            IUnityEventService eventService) : base(obj, zombieMapEntity, protocolSettings, eventService)
        {
        }
    }
}
