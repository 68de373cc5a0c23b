/*
 * Adds a sneak indicator toggle to the tutorial HUD contract, which already brings in the survival
 * HUD members.
 */
namespace Planet.Controller.Game.HUD
{
    public interface IStandaloneTutorialHUDController : ITutorialHUDController, ISurvivalHUDController, IHUDController
    {
        void ToggleSneakIndicator(bool isSneak);
    }
}
