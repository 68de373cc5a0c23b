/*
 * Declares no members beyond those inherited from IGameMenuController.
 */
namespace Planet.Controller.Game.GameMenu
{
    public interface ITutorialGameMenuController : IGameMenuController
    {
    }
}
