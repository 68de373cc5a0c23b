namespace Planet.Model.Map.Item
{
    /// <summary>
    /// A number of one item with one damage (metadata) value.
    /// </summary>
    public class ItemStack
    {
        public ItemStack(Item item, byte stackSize, int itemDamage = 0)
        {
            Item = item;
            StackSize = stackSize;
            ItemDamage = itemDamage;
        }

        public Item Item { get; private set; }

        public int ItemDamage { get; set; }

        public byte StackSize { get; set; }

        public ItemStack Clone()
        {
            return new ItemStack(Item, StackSize, ItemDamage);
        }

        /// <summary>
        /// Same item and damage, whatever the sizes.
        /// </summary>
        public bool IsItemEqual(ItemStack other)
        {
            return other != null && other.Item.Id == Item.Id && other.ItemDamage == ItemDamage;
        }

        public override string ToString()
        {
            return string.Format("{0}x{1}:{2}", StackSize, Item.Name ?? Item.Id.ToString(), ItemDamage);
        }
    }
}
