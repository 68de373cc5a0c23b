/*
 * Store item kinds, implicitly numbered 0 to 3. Exchange is the default.
 */
namespace Planet.Enums.Store
{
    public enum StoreItemType
    {
        Exchange,
        Puchase,
        FakePuchase,
        Reward
    }
}
