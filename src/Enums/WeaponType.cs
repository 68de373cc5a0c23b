/*
 * Weapon kinds with explicit values. The three bow steps follow Bow, and None is 10.
 */
namespace Planet.Enums
{
    public enum WeaponType
    {
        Sword = 0,
        Axe = 1,
        PickAxe = 2,
        Shovel = 3,
        Hoe = 4,
        Arrow = 5,
        Bow = 6,
        BowStepOne = 7,
        BowStepTwo = 8,
        BowStepThree = 9,
        None = 10,
    }
}
