/*
 * Adds no members to the game menu view it extends.
 */
namespace Planet.View.Game.GameMenu
{
    public interface ISingleplayerCreativeGameMenuView : IGameMenuView
    {
    }
}
