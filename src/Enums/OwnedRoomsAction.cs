namespace Planet.Enums
{
    /// <summary>
    /// What a click on a room list item asks for.
    /// </summary>
    public enum OwnedRoomsAction
    {
        Join,
        Edit,
        Delete
    }
}
