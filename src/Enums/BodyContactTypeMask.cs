/*
 * Each contact has one bit at 1 << its contact value; for example, InWater 2 gives 4. All sums to
 * 1365.
 */
namespace Planet.Enums
{
    public enum BodyContactTypeMask: short
    {
        InLava = 1,
        InWater = 4, 
        InFire = 16, 
        HeadInWater = 64,
        TouchesCactus = 256, 
        Walled = 1024,

        All = InLava | InWater | InFire | HeadInWater | TouchesCactus | Walled
    }
}
