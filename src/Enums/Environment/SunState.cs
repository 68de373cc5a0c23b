/*
 * Sun states, implicitly numbered 0 to 3. Sleep is the default.
 */
namespace Planet.Enums.Environment
{
    public enum SunState
    {
        Sleep,
        Rise,
        Walk,
        Set
    }
}
