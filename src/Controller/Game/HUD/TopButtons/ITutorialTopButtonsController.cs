/*
 * Declares no members beyond those of ISurvivalTopButtonsController.
 */
namespace Planet.Controller.Game.HUD.TopButtons
{
    public interface ITutorialTopButtonsController : ISurvivalTopButtonsController
    {
    }
}
