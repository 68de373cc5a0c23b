/*
 * Declares the ITeleportService interface, which has no members for implementers to provide.
 */
namespace Planet.Service.Map
{
    public interface ITeleportService
    {
    }
}
