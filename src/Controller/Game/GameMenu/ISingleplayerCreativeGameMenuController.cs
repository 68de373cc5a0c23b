/*
 * Adds nothing to IGameMenuController; it only gives this menu its own type.
 */
namespace Planet.Controller.Game.GameMenu
{
    public interface ISingleplayerCreativeGameMenuController : IGameMenuController
    {
    }
}
