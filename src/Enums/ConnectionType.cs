/*
 * Two connection kinds. Tcp is 0 and so is the default.
 */
namespace Planet.Enums
{
    public enum ConnectionType
    {
        Tcp,
        Udt
    }
}
