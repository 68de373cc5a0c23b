/*
 * Weather kinds. Rain is 0 and so is the default, while Clear is 3.
 */
namespace Planet.Enums.Environment
{
    public enum WeatherType
    {
        Rain,
        Snow,
        Thunder,
        Clear
    }
}
