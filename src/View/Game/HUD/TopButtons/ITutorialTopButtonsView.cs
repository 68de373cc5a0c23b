/*
 * Adds no members to the survival top buttons view it extends.
 */
namespace Planet.View.Game.HUD.TopButtons
{
    public interface ITutorialTopButtonsView : ISurvivalTopButtonsView
    {
    }
}
