/*
 * Extension HasFlag is true when value and flag share any set bit, false when flag is zero.
 */
namespace Planet.Enums.View
{
    internal static class MiscStatsTypeExtensions
    {
        public static bool HasFlag(this MiscStatsType value, MiscStatsType flag)
        {
            return (value & flag) != 0;
        }
    }
}
