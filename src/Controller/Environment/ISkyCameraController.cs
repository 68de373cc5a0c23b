/*
 * This interface is empty and declares no members to implement.
 */
namespace Planet.Controller.Environment
{
    public interface ISkyCameraController
    {
    }
}
