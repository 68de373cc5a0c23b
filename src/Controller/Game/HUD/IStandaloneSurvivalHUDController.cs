/*
 * Extends the survival HUD contract with toggles for the player list window, the friend list
 * window and a sneak indicator.
 */
namespace Planet.Controller.Game.HUD
{
    public interface IStandaloneSurvivalHUDController : ISurvivalHUDController, IHUDController
    {
        void TogglePlayersListWindow();
        void ToggleFriendsListWindow();

        void ToggleSneakIndicator(bool isSneak);
    }
}
