/*
 * Declares an empty interface, which Starter's kernel binds to a null constant.
 */
namespace Planet.Service.WorldEntity
{
    public interface IEntityInteractionService
    {
    }
}
