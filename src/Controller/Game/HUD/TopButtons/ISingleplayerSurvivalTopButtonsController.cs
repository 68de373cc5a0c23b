/*
 * Declares no members beyond those inherited from ISurvivalTopButtonsController.
 */
namespace Planet.Controller.Game.HUD.TopButtons
{
    public interface ISingleplayerSurvivalTopButtonsController : ISurvivalTopButtonsController
    {
    }
}
