/*
 * Adds no members to the top buttons view it extends.
 */
namespace Planet.View.Game.HUD.TopButtons
{
    public interface ISurvivalTopButtonsView : ITopButtonsView
    {
    }
}
