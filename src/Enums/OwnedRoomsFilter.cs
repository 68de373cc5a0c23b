namespace Planet.Enums
{
    /// <summary>
    /// The room lists of the owned rooms window. The values equal pRoomListType's, as the
    /// controller casts one to the other; OwnMaps at 0 is the default.
    /// </summary>
    public enum OwnedRoomsFilter
    {
        OwnMaps = 0,
        Friends = 1,
        ByLikes = 2,
        ByOnline = 3,
        Newest = 4
    }
}
