/*
 * Dirty states numbered 0 to 3, with None as the zero default.
 */
namespace Planet.Enums
{
    public enum DirtyStatus
    {
        None = 0,
        PriorityDirty = 1,
        Dirty = 2,
        LightDirty = 3
    }
}
