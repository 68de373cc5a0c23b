/*
 * A chest block entity. It only names its type, leaving the slots and position to the base tile
 * entity.
 */
using Planet.Enums;
using Planet.Model.Map.Item;

namespace Planet.Model.Entity.TileEntity
{
    public class ChestTileEntity : TileEntity, IChestTileEntity
    {
        public ChestTileEntity(IItemStackFactory itemStackFactory) : base(itemStackFactory)
        {
        }

        public override TileEntityType Type
        {
            get { return TileEntityType.Chest; }
        }
    }
}
