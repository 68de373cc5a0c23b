/*
 * Six directions, including Top and Bottom, with None last at 6.
 */
namespace Planet.Enums
{
    public enum CardinalDirections
    {
        North,
        South,
        East,
        West,
        Top,
        Bottom,
        None
    }
}
