/*
 * Chest tile entity that is filled from an item-stack array and then updated one indexed slot at a
 * time.
 */
using Planet.Model.Map.Item;

namespace Planet.Model.Entity.TileEntity
{
    public interface IPrivateChestTileEntity : ITileEntity
    {
        void Initialize(ItemStack[] inventory);

        void UpdateSlot(ItemStack itemStack, int slot);
    }
}
