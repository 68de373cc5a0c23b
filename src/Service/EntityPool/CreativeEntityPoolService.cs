/*
 * Builds the creative-mode entity pool on top of EntityPoolService and adds no behaviour of its
 * own beyond the ICreativeEntityPoolService interface.
 */
using Planet.Controller;
using Planet.Controller.Audio;
using Planet.Controller.Entity;
using Planet.Controller.Environment;
using Planet.Model.Environment;
using Planet.Model.Map;
using Planet.Service.Network;
using UnityEngine;
using Uniject;
using Uniject.Impl;
using Planet.Service.Friendship;

namespace Planet.Service.EntityPool
{
    public class CreativeEntityPoolService : EntityPoolService, ICreativeEntityPoolService
    {
        /// <summary>
        /// The obj parameter is tagged for resource injection from the Prefabs/Entity/Entities path
        /// under the name Entities, with DontCreateDuplicates set. All arguments pass unchanged to
        /// the base constructor.
        /// </summary>
        public CreativeEntityPoolService([Resource("Prefabs/Entity/Entities", Name = "Entities",DontCreateDuplicates = true)] TestableGameObject obj, IEntityFactory entityFactory, IProcessEventService processEventService,
            IEnvironmentController environmentController, IPlayerController playerController, IThreadController threadController,
            IAudioController audioController, IMap map, IRender render, IFriendshipService friendshipService)
            : base(obj, entityFactory, processEventService, environmentController, playerController, threadController, audioController, map, render, friendshipService)
        {
            
        }
    }
}
