namespace Planet.Model.Map
{
    using Planet.Tools.Map;

    /// <summary>
    /// A 16-block cube of a chunk, the unit the map is redrawn in.
    /// </summary>
    public class Chunklet : IChunklet
    {
        public const int Size = 16;

        public static Vector3i ToChunkletPosition(Vector3i worldPosition)
        {
            return new Vector3i(worldPosition.X >> 4, worldPosition.Y >> 4, worldPosition.Z >> 4);
        }
    }
}
