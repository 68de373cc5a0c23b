/*
 * Adds nothing to ITopButtonsController; it only names a survival variant.
 */
namespace Planet.Controller.Game.HUD.TopButtons
{
    public interface ISurvivalTopButtonsController : ITopButtonsController
    {
    }
}
