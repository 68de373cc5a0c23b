/*
 * Contact kinds use even values, and each value is the bit index of that contact in its two masks.
 */
namespace Planet.Enums
{
    public enum BodyContactType
    {
        InLava = 0, 
        InWater = 2, 
        InFire = 4, 
        HeadInWater = 6, 
        TouchesCactus = 8, 
        Walled = 10
    }
}
