/*
 * Adds nothing to ICreativeTopButtonsController beyond a type of its own.
 */
namespace Planet.Controller.Game.HUD.TopButtons
{
    public interface ISingleplayerCreativeTopButtonsController : ICreativeTopButtonsController
    {
    }
}
