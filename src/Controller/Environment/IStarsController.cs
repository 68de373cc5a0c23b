/*
 * An empty interface with nothing for an implementer to provide.
 */
namespace Planet.Controller.Environment
{
    public interface IStarsController
    {
    }
}
