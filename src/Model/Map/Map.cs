/*
 * Keeps one Chunk per chunk position and routes block access by world position to it, splitting
 * the position with Chunk's helpers. GetChunk and GetChunkletData add a stub for a position not
 * yet held. Block reads and writes leave such positions alone. SetChunkData fills the chunk, stub
 * or new, and then raises ChunkLoaded.
 */
namespace Planet.Model.Map
{
    using System.Collections.Generic;
    using System.Linq;

    using Planet.Model.Map.Block;
    using Planet.Tools.Map;

    using protocol;

    public class Map : IMap
    {
        private readonly Dictionary<Vector2i, Chunk> _chunks = new Dictionary<Vector2i, Chunk>();

        public event System.Action<IChunk> ChunkLoaded;

        public IEnumerable<IChunk> Chunks
        {
            // This is a live view of the dictionary, so adding a chunk while enumerating it throws
            // InvalidOperationException.
            get { return _chunks.Values.Cast<IChunk>(); }
        }

        public IChunk GetChunk(Vector2i chunkPosition)
        {
            return GetOrAddChunk(chunkPosition);
        }

        public bool IsChunkPresent(Vector2i chunkPosition)
        {
            Chunk chunk;
            // False both for a position not held and for a stub.
            return _chunks.TryGetValue(chunkPosition, out chunk) && !chunk.IsStub;
        }

        public BlockData GetBlockData(Vector3i worldPosition)
        {
            Chunk chunk;
            // For example, world (-1, 5, 17) goes to chunk (-1, 1) at local (15, 5, 1); a missing
            // chunk gives a zeroed BlockData.
            return _chunks.TryGetValue(Chunk.ToChunkPosition(worldPosition), out chunk)
                ? chunk.GetBlockData(Chunk.ToLocalPosition(worldPosition))
                : new BlockData();
        }

        public void SetBlockData(Vector3i worldPosition, BlockData blockData)
        {
            Chunk chunk;
            if (_chunks.TryGetValue(Chunk.ToChunkPosition(worldPosition), out chunk))
            {
                chunk.SetBlockData(Chunk.ToLocalPosition(worldPosition), blockData);
            }
        }

        public ChunkletData GetChunkletData(Vector3i chunkletPosition)
        {
            // Chunklet X and Z equal the chunk's X and Z because both sizes are 16, and Y picks
            // the chunklet within the column.
            return GetOrAddChunk(new Vector2i(chunkletPosition.X, chunkletPosition.Z)).GetChunkletData(chunkletPosition.Y);
        }

        public void SetChunkData(Vector2i chunkPosition, pChunkDataEvent chunkDataEvent)
        {
            Chunk chunk = GetOrAddChunk(chunkPosition);
            // The data is set first, so ChunkLoaded handlers see a filled, non-stub chunk.
            chunk.SetData(chunkDataEvent);
            // Copying the delegate keeps an unsubscribe between the null check and the call from
            // breaking the call.
            var handler = ChunkLoaded;
            if (handler != null)
            {
                handler(chunk);
            }
        }

        public void Clear()
        {
            _chunks.Clear();
        }

        private Chunk GetOrAddChunk(Vector2i chunkPosition)
        {
            Chunk chunk;
            if (!_chunks.TryGetValue(chunkPosition, out chunk))
            {
                chunk = new Chunk(chunkPosition);
                _chunks.Add(chunkPosition, chunk);
            }

            return chunk;
        }
    }
}
