/*
 * Cube faces numbered 0 to 5, where each number is that face's bit index in CubeFaceMask.
 */
namespace Planet.Enums
{
    public enum CubeFace
    {
        Front = 0,
        Back = 1,
        Right = 2,
        Left = 3,
        Top = 4,
        Bottom = 5,
    }
}
