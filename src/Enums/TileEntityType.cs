/*
 * The kinds of block entity with slots: Chest is 0 and Furnace is 1.
 */
namespace Planet.Enums
{
    public enum TileEntityType
    {
        Chest,
        Furnace
    }
}
