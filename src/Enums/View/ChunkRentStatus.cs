namespace Planet.Enums.View
{
    /// <summary>
    /// Whether a chunk can be rented, and why not when it cannot.
    /// </summary>
    public enum ChunkRentStatus
    {
        Available,
        SpawnZone,
        RentedByOtherPlayer,
        NonRentable,
    }
}
