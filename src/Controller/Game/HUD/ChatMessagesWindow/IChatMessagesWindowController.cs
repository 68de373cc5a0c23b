/*
 * An empty interface that asks implementers for no members.
 */
namespace Planet.Controller.Game.HUD.ChatMessagesWindow
{
    public interface IChatMessagesWindowController
    {
    }
}
