/*
 * Gives a list window the rooms last passed to SetItems as name and room pairs, and rebuilds that
 * list on every read of Items.
 */
using System.Collections.Generic;
using System.Linq;
using Planet.Enums;
using Planet.Model.View.Game.Windows.ListWindows;
using Planet.Tools;

namespace Planet.Model.View.OwnedRooms
{
    public class OwnedRoomListWindowViewModel : IOwnedRoomsItemsListViewModel
    {
        private List<Room> _rooms;
        public List<Couple<string, object>> Items => GetItems();

        private List<Couple<string, object>> GetItems()
        {
            // Before any SetItems call, or when only null lists were passed, this yields an empty
            // list instead of failing.
            _rooms = _rooms ?? new List<Room>();
            return _rooms.Select(i => new Couple<string, object>(i.Name, i)).ToList();
        }

        public OwnedRoomsFilter Filter { get; private set; }

        public bool IsValid(object value)
        {
            return true;
        }

        public void Reset()
        {
        }

        public void SetItems(List<Room> items, OwnedRoomsFilter filter)
        {
            Filter = filter;
            // A null list keeps the previous rooms, but the filter above is still replaced.
            if(items == null) return;
            _rooms = items;
        }
    }
}
