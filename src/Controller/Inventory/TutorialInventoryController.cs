namespace Planet.Controller.Inventory
{
    using Planet.Model.Inventory;
    using Planet.Model.Map.Item;

    /// <summary>
    /// The player's inventory in offline play, where the client itself takes crafting components
    /// out of it.
    /// </summary>
    public class TutorialInventoryController : IPlayerInventoryController
    {
        public TutorialInventoryController(IInventorySurvival inventory)
        {
            Inventory = inventory;
        }

        public IInventorySurvival Inventory { get; private set; }

        public int FirstAvailableStackIndex(ItemStack itemStack)
        {
            ItemStack[] slots = Inventory.MainInventory;
            for (int i = 0; i < slots.Length; i++)
            {
                if (itemStack.IsItemEqual(slots[i]) && slots[i].StackSize < itemStack.Item.MaxStackSize)
                {
                    return i;
                }
            }

            for (int i = 0; i < slots.Length; i++)
            {
                if (slots[i] == null)
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Takes the stack's size of its item out of the slots, first slot first; a slot that is
        /// used up becomes empty.
        /// </summary>
        public void RemoveItemStackFromInventory(ItemStack itemStack)
        {
            ItemStack[] slots = Inventory.MainInventory;
            int left = itemStack.StackSize;
            for (int i = 0; i < slots.Length && left > 0; i++)
            {
                if (!itemStack.IsItemEqual(slots[i]))
                {
                    continue;
                }

                int taken = System.Math.Min(left, slots[i].StackSize);
                slots[i].StackSize -= (byte)taken;
                left -= taken;
                if (slots[i].StackSize == 0)
                {
                    slots[i] = null;
                }
            }
        }
    }
}
