/*
 * An empty interface; it declares no members at all.
 */
namespace Planet.Controller.Entity
{
    public interface IBlockInteractionController
    {
    }
}
