/*
 * Adds no members; it has exactly the members of IGameMenuController.
 */
namespace Planet.Controller.Game.GameMenu
{
    public interface ISingleplayerSurvivalGameMenuController : IGameMenuController
    {
    }
}
