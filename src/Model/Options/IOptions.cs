namespace Planet.Model.Options
{
    public interface IOptions
    {
        /// <summary>
        /// How many chunks around the player are loaded and shown.
        /// </summary>
        int ChunkletLookRadius { get; }

        /// <summary>
        /// Whether the player has rented a chunk before.
        /// </summary>
        bool HadEverRentedChunk { get; }

        /// <summary>
        /// Whether the benchmark is running.
        /// </summary>
        bool BenchmarkEnabled { get; }
    }
}
