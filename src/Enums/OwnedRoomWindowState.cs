namespace Planet.Enums
{
    /// <summary>
    /// The tabs of the owned rooms window, and Create for its create/edit panel.
    /// </summary>
    public enum OwnedRoomWindowState
    {
        OwnMaps,
        Creative,
        Survival,
        Create
    }
}
