/*
 * Moving object kinds: Tile is 0 and Entity is 1.
 */
namespace Planet.Enums
{
    public enum EnumMovingObjectType
    {
        Tile = 0,
        Entity = 1
    }
}
