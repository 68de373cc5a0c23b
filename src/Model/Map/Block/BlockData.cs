namespace Planet.Model.Map.Block
{
    /// <summary>
    /// One block of the map: its id and its metadata.
    /// </summary>
    public struct BlockData
    {
        public BlockData(byte id, byte data)
        {
            Id = id;
            Data = data;
        }

        public byte Id { get; private set; }

        public byte Data { get; private set; }
    }
}
