/*
 * Two font kinds. Unity is 0 and so is the default.
 */
namespace Planet.Enums.View
{
    public enum FontType
    {
        Unity, 
        NGUI
    }
}
