/*
 * An empty interface; no members are declared here.
 */
namespace Planet.Controller.Game.HUD.SystemMessagesWindow
{
    public interface ISystemMessagesWindowController
    {
    }
}
