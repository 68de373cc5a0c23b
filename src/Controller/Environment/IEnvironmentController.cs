/*
 * Declares no members, so any class can implement this interface.
 */
namespace Planet.Controller.Environment
{
    public interface IEnvironmentController
    {
    }
}
