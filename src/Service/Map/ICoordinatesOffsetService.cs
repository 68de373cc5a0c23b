/*
 * Declares the ICoordinatesOffsetService interface, which has no members for implementers.
 */
namespace Planet.Service.Map
{
    public interface ICoordinatesOffsetService
    {
    }
}
