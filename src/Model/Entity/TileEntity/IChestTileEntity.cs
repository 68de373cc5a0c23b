namespace Planet.Model.Entity.TileEntity
{
    /// <summary>
    /// Chest block with 27 slots.
    /// </summary>
    public interface IChestTileEntity : ITileEntity
    {
    }
}
