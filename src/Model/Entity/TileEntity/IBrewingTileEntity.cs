/*
 * Tile entity that exposes brewing progress, fuel burning progress, and whether burning is active.
 */
namespace Planet.Model.Entity.TileEntity
{
    public interface IBrewingTileEntity : ITileEntity
    {
        FurnaceProcess BrewingProcess { get; }

        float FuelBurningProcess { get; }

        bool IsBurningActive { get; }
    }
}
