/*
 * Declares the main menu controller's type; it has no members.
 */
namespace Planet.Controller
{
    public interface IMainMenuController
    {
    }
}
