/*
 * A store item sold at a price under a SKU, with a visibility flag and a bonus amount that can be
 * adjusted.
 */
namespace Planet.Model.Store
{
    public interface IPurchaseStoreItem : IStoreItem
    {
        int BonusAmount { get; }

        bool IsVisible { get; }

        float Price { get; }

        string Sku { get; }

        /// <summary>
        /// Takes a float ratio, while BonusAmount is an int.
        /// </summary>
        void SetBonusAmount(float ratio);
    }
}
