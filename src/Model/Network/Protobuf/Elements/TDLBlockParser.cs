namespace Planet.Model.Network.Protobuf.Elements
{
    using Planet.Tools.Map;

    /// <summary>
    /// Packs and unpacks the protocol's block values. A block index packs a position in the chunk
    /// as x | z &lt;&lt; 4 | y &lt;&lt; 8. A TDL packs a block as type | data &lt;&lt; 8 | light &lt;&lt; 12.
    /// The packed TDLs of a chunk are runs of little-endian int pairs (count, TDL) that fill the
    /// chunk in block index order; blocks after the last run are air.
    /// </summary>
    public static class TDLBlockParser
    {
        public static int PackPos(Vector3i localPosition)
        {
            return localPosition.X | localPosition.Z << 4 | localPosition.Y << 8;
        }

        public static Vector3i ExtractPosition(int blockIndex)
        {
            return new Vector3i(blockIndex & 15, blockIndex >> 8, (blockIndex >> 4) & 15);
        }

        public static byte ExtractType(int tdl)
        {
            return (byte)(tdl & 255);
        }

        public static byte ExtractData(int tdl)
        {
            return (byte)((tdl >> 8) & 15);
        }

        /// <summary>
        /// Fills ids and data, indexed by block index, from the packed TDLs.
        /// </summary>
        public static void Unpack(byte[] packedTdls, byte[] ids, byte[] data)
        {
            int index = 0;
            for (int i = 0; i + 8 <= packedTdls.Length; i += 8)
            {
                int count = System.BitConverter.ToInt32(packedTdls, i);
                int tdl = System.BitConverter.ToInt32(packedTdls, i + 4);
                for (int j = 0; j < count && index < ids.Length; j++, index++)
                {
                    ids[index] = ExtractType(tdl);
                    data[index] = ExtractData(tdl);
                }
            }
        }
    }
}
