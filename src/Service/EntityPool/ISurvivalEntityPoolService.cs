namespace Planet.Service.EntityPool
{
    using System.Collections.Generic;

    using Planet.View.Entity;

    /// <summary>
    /// The entity pool of survival play, with the dropped items by entity id.
    /// </summary>
    public interface ISurvivalEntityPoolService : IEntityPoolService
    {
        Dictionary<long, IDroppableItemView> DroppableItemsPool { get; }
    }
}
