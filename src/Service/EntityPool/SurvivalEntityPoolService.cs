/*
 * Holds the dropped item views of survival play, keyed by entity id. Clearing the entity pools
 * empties that one dictionary.
 */
namespace Planet.Service.EntityPool
{
    using System.Collections.Generic;

    using Planet.View.Entity;

    public class SurvivalEntityPoolService : ISurvivalEntityPoolService
    {
        public Dictionary<long, IDroppableItemView> DroppableItemsPool { get; } = new Dictionary<long, IDroppableItemView>();

        public void ClearEntityPools()
        {
            DroppableItemsPool.Clear();
        }
    }
}
