/*
 * Declares no named values; its default, zero, has no name either.
 */
namespace Planet.Enums
{
    public enum ClientUpdateUrgency
    {
    }
}
