/*
 * Builds an item stack by resolving the id through the item set; with ItemSet, an unknown id gives
 * a stack whose Item is null.
 */
namespace Planet.Model.Map.Item
{
    public class ItemStackFactory : IItemStackFactory
    {
        private readonly IItemSet _itemSet;

        public ItemStackFactory(IItemSet itemSet)
        {
            _itemSet = itemSet;
        }

        public ItemStack CreateItemStack(int itemId, byte stackSize = 1, byte itemDamage = 0)
        {
            return new ItemStack(_itemSet[itemId], stackSize, itemDamage);
        }
    }
}
