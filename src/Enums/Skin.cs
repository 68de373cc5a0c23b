/*
 * Skins with explicit values 0 to 23 and no gaps, so each skin keeps its number even if members
 * are reordered. default(Skin) is Red.
 */
namespace Planet.Enums
{
    public enum Skin
    {
        Red = 0, //This one should be always 0, should not edited!
        Sensei = 1,
        Military = 2,
        Pirate = 3,
        Cop = 4,
        EagleEye = 5,
        Flash = 6,
        Bee = 7,
        Robo = 8,
        Tux = 9,
        Emily = 10,
        Diana = 11,
        Jessica = 12,
        Victoria = 13,
        Rachel = 14,
        Jennifer = 15,
        Lily = 16,
        Mary = 17,
        Caroline = 18,
        Vanessa = 19,
        Vampire = 20,
        Zombie = 21,
        King = 22,
        Queen = 23,
    }
}
