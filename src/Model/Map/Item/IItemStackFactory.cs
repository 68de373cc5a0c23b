namespace Planet.Model.Map.Item
{
    public interface IItemStackFactory
    {
        /// <summary>
        /// A stack of the item with that id from the item set.
        /// </summary>
        ItemStack CreateItemStack(int itemId, byte stackSize = 1, byte itemDamage = 0);
    }
}
