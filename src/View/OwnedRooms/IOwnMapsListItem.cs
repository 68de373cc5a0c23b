namespace Planet.View.OwnedRooms
{
    /// <summary>
    /// An item of the player's own maps, which can also be edited and deleted.
    /// </summary>
    public interface IOwnMapsListItem : IOwnedRoomsListItem
    {
    }
}
