/*
 * Declares an empty interface, which Starter binds to a null constant.
 */
namespace Planet.Service.Survival
{
    public interface IFlowingService
    {
    }
}
