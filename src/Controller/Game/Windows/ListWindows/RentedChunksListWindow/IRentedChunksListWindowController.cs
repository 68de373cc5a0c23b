/*
 * Declares an interactable contract for a rented chunks list window that is shown around a
 * Vector2i reference point.
 */
namespace Planet.Controller.Game.Windows.ListWindows.RentedChunksListWindow
{
    using System.Collections.Generic;
    using Planet.Enums.View;
    using Planet.Tools.Map;

    public interface IRentedChunksListWindowController : IInteractableViewController
    {
        /// <summary>
        /// Declared with the six-argument Action type from Planet.View.Entity. It carries an action
        /// type, chunk positions, an int, a long, a string and a bool.
        /// </summary>
        event Planet.View.Entity.Action<RentedChunksListWindowActionType, List<Vector2i>, int, long, string, bool> Closed;

        void Show(Vector2i referencePoint);
    }
}
