/*
 * Maps a protocol block entity type to a new tile entity that is not yet initialized and uses the
 * shared item stack factory. Chests and furnaces are the only types it builds; any other type
 * throws, and asking for a private chest throws NotSupportedException.
 */
using System;
using Planet.Model.Map.Item;
using protocol;

namespace Planet.Model.Entity.TileEntity
{
    public class TileEntityFactory : ITileEntityFactory
    {
        private readonly IItemStackFactory _itemStackFactory;

        public TileEntityFactory(IItemStackFactory itemStackFactory)
        {
            _itemStackFactory = itemStackFactory;
        }

        public ITileEntity CreateTileEntity(pBlockEntityType type)
        {
            switch (type)
            {
                case pBlockEntityType.PROTO_CHEST:
                    return new ChestTileEntity(_itemStackFactory);
                case pBlockEntityType.PROTO_FURNACE:
                    return new FurnaceTileEntity(_itemStackFactory);
                default:
                    // The type's name is passed to the exception as its parameter name.
                    throw new ArgumentOutOfRangeException(type.ToString());
            }
        }

        public IPrivateChestTileEntity CreatePrivateChestTileEntity()
        {
            throw new NotSupportedException();
        }
    }
}
