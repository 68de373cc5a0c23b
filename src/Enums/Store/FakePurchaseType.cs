/*
 * A single member, FreeCoins, which is 0 and so is the default.
 */
namespace Planet.Enums.Store
{
    public enum FakePurchaseType
    {
        FreeCoins
    }
}
