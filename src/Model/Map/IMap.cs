namespace Planet.Model.Map
{
    using System.Collections.Generic;

    using Planet.Model.Map.Block;
    using Planet.Tools.Map;

    using protocol;

    /// <summary>
    /// The chunks the client holds, and their blocks by world position.
    /// </summary>
    public interface IMap
    {
        /// <summary>
        /// Raised when a chunk's data has arrived.
        /// </summary>
        event System.Action<IChunk> ChunkLoaded;

        IEnumerable<IChunk> Chunks { get; }

        /// <summary>
        /// The chunk at the position; a stub when its data has not arrived.
        /// </summary>
        IChunk GetChunk(Vector2i chunkPosition);

        bool IsChunkPresent(Vector2i chunkPosition);

        BlockData GetBlockData(Vector3i worldPosition);

        void SetBlockData(Vector3i worldPosition, BlockData blockData);

        ChunkletData GetChunkletData(Vector3i chunkletPosition);

        void SetChunkData(Vector2i chunkPosition, pChunkDataEvent chunkDataEvent);

        void Clear();
    }
}
