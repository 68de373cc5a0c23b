using System;
using protocol;

namespace Planet.Controller.OwnedRooms
{
    /// <summary>
    /// Owned rooms window that reports the room to join on close, null when none is chosen.
    /// </summary>
    public interface IOwnedRoomsController : IInteractableViewController
    {
        event Action<pRoom> Closed;

        void Show();
    }
}
