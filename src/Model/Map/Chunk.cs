/*
 * Holds one chunk's block ids and metadata in flat byte arrays indexed by TDLBlockParser.PackPos,
 * plus the redraw state of each chunklet. A chunk starts as a stub with no arrays. SetData sizes
 * the arrays from the static Height, unpacks the server's packed blocks into them and clears the
 * stub flag. Until then, block reads return a zeroed BlockData and writes do nothing. The static
 * helpers split world coordinates with floor rounding, so negative coordinates fall into the lower
 * chunk.
 */
namespace Planet.Model.Map
{
    using Planet.Enums.View;
    using Planet.Model.Map.Block;
    using Planet.Model.Network.Protobuf.Elements;
    using Planet.Tools.Map;

    using protocol;

    using UnityEngine;

    /// <summary>
    /// A 16 by 16 column of blocks, Height blocks high, filled from the server's chunk data.
    /// </summary>
    public class Chunk : IChunk
    {
        public const int Size = 16;

        private byte[] _data;
        private byte[] _ids;
        private ChunkletData[] _chunkletsData;

        public Chunk(Vector2i position)
        {
            Position = position;
            IsStub = true;
        }

        /// <summary>
        /// Shared by every chunk; InitHeight must run before SetData, because SetData sizes the
        /// arrays from this value.
        /// </summary>
        public static int Height { get; private set; } = 128;

        public Vector2i Position { get; private set; }

        public bool IsReady { get; set; }

        public bool IsSpawnChunk { get; private set; }

        public bool IsStub { get; private set; }

        public ChunkRentStatus RentStatus { get; private set; }

        public long DailyRentPrice { get; set; }

        public static void InitHeight(int height)
        {
            Height = height;
        }

        public static Vector2i ToChunkPosition(Vector3i worldPosition)
        {
            // The arithmetic shift divides by 16 and rounds down, so X = -1 gives chunk -1 and X =
            // 17 gives chunk 1.
            return new Vector2i(worldPosition.X >> 4, worldPosition.Z >> 4);
        }

        public static Vector3i ToLocalPosition(Vector3i worldPosition)
        {
            // The mask keeps X and Z in 0..15 even for negatives: X = -1 gives 15, and chunk -1 *
            // 16 + 15 rebuilds -1.
            return new Vector3i(worldPosition.X & 15, worldPosition.Y, worldPosition.Z & 15);
        }

        public static Vector3 ToLocalPosition(Vector3 worldPosition)
        {
            // Floor division gives the same split for floats: x = -0.5 falls in chunk -1 at local
            // 15.5.
            return new Vector3(worldPosition.x - Mathf.Floor(worldPosition.x / Size) * Size, worldPosition.y,
                worldPosition.z - Mathf.Floor(worldPosition.z / Size) * Size);
        }

        public static Vector3i ToWorldPosition(Vector2i chunkPosition, Vector3i localPosition)
        {
            return new Vector3i(chunkPosition.X * Size + localPosition.X, localPosition.Y,
                chunkPosition.Z * Size + localPosition.Z);
        }

        public static Vector3 ToWorldPosition(Vector2i chunkPosition, Vector3 localPosition)
        {
            return new Vector3(chunkPosition.X * Size + localPosition.x, localPosition.y,
                chunkPosition.Z * Size + localPosition.z);
        }

        /// <summary>
        /// Takes the blocks and the spawn and rent flags of the chunk data; the chunk is then ready.
        /// </summary>
        public void SetData(pChunkDataEvent chunkDataEvent)
        {
            // At the default Height of 128 this makes 16 * 16 * 128 = 32768 entries, one for each
            // PackPos index; new arrays also drop earlier chunklet state.
            _ids = new byte[Size * Size * Height];
            _data = new byte[_ids.Length];
            _chunkletsData = new ChunkletData[Height / Chunklet.Size];
            TDLBlockParser.Unpack(chunkDataEvent.packed_tdls, _ids, _data);
            IsSpawnChunk = chunkDataEvent.is_spawn;
            // A spawn chunk reports SpawnZone whatever is_rentable says.
            RentStatus = chunkDataEvent.is_spawn
                ? ChunkRentStatus.SpawnZone
                : chunkDataEvent.is_rentable ? ChunkRentStatus.Available : ChunkRentStatus.NonRentable;
            IsStub = false;
            IsReady = true;
        }

        public BlockData GetBlockData(Vector3i localPosition)
        {
            // Only Y is range-checked here; X and Z must already be local values in 0..15.
            if (IsStub || localPosition.Y < 0 || localPosition.Y >= Height)
            {
                return new BlockData();
            }

            int index = TDLBlockParser.PackPos(localPosition);
            return new BlockData(_ids[index], _data[index]);
        }

        public void SetBlockData(Vector3i localPosition, BlockData blockData)
        {
            if (IsStub || localPosition.Y < 0 || localPosition.Y >= Height)
            {
                return;
            }

            int index = TDLBlockParser.PackPos(localPosition);
            _ids[index] = blockData.Id;
            _data[index] = blockData.Data;
        }

        public ChunkletData GetChunkletData(int chunkletY)
        {
            // Creates a chunklet's data on first request and stores it, so later calls return the
            // same object; chunkletY runs from 0 to Height / 16 - 1.
            return _chunkletsData[chunkletY] ?? (_chunkletsData[chunkletY] = new ChunkletData());
        }
    }
}
