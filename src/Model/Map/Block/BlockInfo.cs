namespace Planet.Model.Map.Block
{
    /// <summary>
    /// A block put into the map: its type and metadata, its chunk and its position in the chunk.
    /// </summary>
    public class BlockInfo
    {
        public byte blockType;
        public byte BlockData;
        public short chunkX;
        public short chunkZ;
        public short x;
        public short y;
        public short z;
    }
}
