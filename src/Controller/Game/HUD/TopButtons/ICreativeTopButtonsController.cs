/*
 * Adds no members; it has exactly the members of ITopButtonsController.
 */
namespace Planet.Controller.Game.HUD.TopButtons
{
    public interface ICreativeTopButtonsController : ITopButtonsController
    {
    }
}
