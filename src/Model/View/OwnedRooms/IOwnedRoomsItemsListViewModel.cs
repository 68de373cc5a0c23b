using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.View.Game.Windows.ListWindows;

namespace Planet.Model.View.OwnedRooms
{
    /// <summary>
    /// The rooms of one list of the owned rooms window, with the filter they were listed under.
    /// </summary>
    public interface IOwnedRoomsItemsListViewModel : IListWindowViewModel
    {
        OwnedRoomsFilter Filter { get; }

        void SetItems(List<Room> items, OwnedRoomsFilter filter);
    }
}
