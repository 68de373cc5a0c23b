/*
 * Holds the client options in settable properties; the chunklet look radius defaults to four.
 */
namespace Planet.Model.Options
{
    public class GameOptions : IOptions
    {
        public int ChunkletLookRadius { get; set; } = 4;

        public bool HadEverRentedChunk { get; set; }

        public bool BenchmarkEnabled { get; set; }
    }
}
