/*
 * Returns true when value and flag share any set bit, so a zero flag gives false.
 */
namespace Planet.Enums.View.GameConfiguration
{
    public static class GameConfigurationTypeExtensions
    {
        public static bool HasFlag(this GameConfigurationType value, GameConfigurationType flag)
        {
            return (value & flag) != 0;
        }
    }
}
