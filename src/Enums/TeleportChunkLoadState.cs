/*
 * Has a single value, AllChunkLoaded, at zero, which is also the default.
 */
namespace Planet.Enums
{
    public enum TeleportChunkLoadState
    {
        AllChunkLoaded
    }
}
