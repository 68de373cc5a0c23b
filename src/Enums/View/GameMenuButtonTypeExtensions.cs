/*
 * Extension HasFlag is true when value and flag share any set bit, false when flag is zero.
 */
namespace Planet.Enums.View
{
    public static class GameMenuButtonTypeExtensions
    {
        public static bool HasFlag(this GameMenuButtonType value, GameMenuButtonType flag)
        {
            return (value & flag) != 0;
        }
    }
}
