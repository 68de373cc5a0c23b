/*
 * Moon and stars states. WaitDay is 0 and so is the default.
 */
namespace Planet.Enums.Environment
{
    public enum MoonStarsState
    {
        WaitDay,
        Appear,
        Show,
        Disappear
    }
}
