/*
 * Adds no members to the creative top buttons view it extends.
 */
namespace Planet.View.Game.HUD.TopButtons
{
    public interface ISingleplayerCreativeTopButtonsView : ICreativeTopButtonsView
    {
    }
}
