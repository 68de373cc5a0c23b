/*
 * An empty interface declaring no members for an implementer to supply.
 */
namespace Planet.Controller.Environment
{
    public interface ICloudsController
    {
    }
}
