/*
 * Declares no members, so implementing it asks for nothing.
 */
namespace Planet.Controller.Game.HUD
{
    public interface IHUDController
    {
    }
}
