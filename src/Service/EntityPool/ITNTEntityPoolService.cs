/*
 * Narrows the entity pool to TNT item views. The views are available grouped into lists by
 * Vector3i position and also keyed by long id, and the pool accepts protocol map entity update
 * events.
 */
namespace Planet.Service.EntityPool
{
    using System.Collections.Generic;

    using Planet.Tools.Map;
    using Planet.View.Entity;

    using protocol;

    using Uniject.Interface;

    public interface ITNTEntityPoolService : IEntityPoolServiceBase<ITNTItemView>, IReleasable
    {
        Dictionary<Vector3i, List<ITNTItemView>> TNTs { get; }

        Dictionary<long, ITNTItemView> TNTPool { get; }

        void MapEntityUpdated(pMapEntityUpdatedEvent @event);
    }
}
