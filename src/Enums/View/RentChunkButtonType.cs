/*
 * Rent chunk buttons, implicitly numbered 0 to 4.
 */
namespace Planet.Enums.View
{
    public enum RentChunkButtonType
    {
        HighlightMyChunks,
        HideHighlightingMyChunks,
        RentChunk,
        ChunkList,
        AutohideMyChunks,
    }
}
