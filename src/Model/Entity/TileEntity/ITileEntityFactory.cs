/*
 * Creates tile entities from a protocol block entity type, with a separate method for private
 * chests.
 */
namespace Planet.Model.Entity.TileEntity
{
    public interface ITileEntityFactory
    {
        ITileEntity CreateTileEntity(protocol.pBlockEntityType type);

        IPrivateChestTileEntity CreatePrivateChestTileEntity();
    }
}
