/*
 * Lists the store kinds, with explicit values zero to three and None last.
 */
namespace Planet.Enums.View.Store
{
    public enum StoreType
    {
        Exchange = 0,
        Purchase = 1,
        FreeCoins = 2,
        None = 3
    }
}
