/*
 * Highlight states. HighlightHide is 0 and so is the default.
 */
namespace Planet.Enums.View
{
    public enum RentedChunksHighlightStatus
    {
        HighlightHide,
        HighlightShow,
    }
}
