/*
 * Rabbit colors with explicit values 0 to 5. Brown is the default.
 */
namespace Planet.Enums
{
    public enum RabbitColor
    {
        Brown = 0,
        White = 1,
        Black = 2,
        BlackAndWhite = 3,
        Gold = 4,
        SaltAndPepper = 5,
    }
}
