/*
 * Each contact's second bit sits one position above its type-mask bit; for example, InWater is 8.
 */
namespace Planet.Enums
{
    public enum BodyContactValueMask: short
    {
        InLava = 2, 
        InWater = 8,
        InFire = 32, 
        HeadInWater = 128,
        TouchesCactus = 512, 
        Walled = 2048
    }
}
