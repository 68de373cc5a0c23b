/*
 * Map entity that carries a settable item stack and a read-only item.
 */
using Planet.Model.Map.Item;

namespace Planet.Model.Entity
{
    public interface IDroppableItem : IMapEntity
    {
        ItemStack ItemStack { get; set; }
        Item Item { get; }
    }
}
