namespace Planet.Model.Map
{
    using Planet.Enums.View;
    using Planet.Tools.Map;

    /// <summary>
    /// A 16 by 16 column of the map. A stub stands for a chunk whose data has not arrived.
    /// </summary>
    public interface IChunk
    {
        Vector2i Position { get; }

        bool IsReady { get; set; }

        bool IsSpawnChunk { get; }

        bool IsStub { get; }

        ChunkRentStatus RentStatus { get; }

        long DailyRentPrice { get; }
    }
}
