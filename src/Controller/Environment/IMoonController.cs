/*
 * An empty interface: implementing it takes no members at all.
 */
namespace Planet.Controller.Environment
{
    public interface IMoonController
    {
    }
}
