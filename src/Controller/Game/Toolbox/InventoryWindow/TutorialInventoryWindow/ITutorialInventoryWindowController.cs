/*
 * Extends the survival inventory window contract by exposing the craft button as an ITransform.
 */
namespace Planet.Controller.Game.Toolbox.InventoryWindow.TutorialInventoryWindow
{
    using Planet.Controller.Game.Toolbox.SurvivalInventoryWindow.SurvivalInventoryWindow;

    using Uniject;

    public interface ITutorialInventoryWindowController : ISurvivalInventoryWindowController
    {
        ITransform CraftButton { get; }
    }
}
