/*
 * Keeps the survival inventory in one fixed array of 36 slots, which starts all null; the indexer
 * reads and writes that same array.
 */
namespace Planet.Model.Inventory
{
    using Planet.Model.Map.Item;

    public class InventorySurvival : IInventorySurvival
    {
        public const int Size = 36;

        public InventorySurvival()
        {
            MainInventory = new ItemStack[Size];
        }

        public ItemStack this[int slot]
        {
            get { return MainInventory[slot]; }
            set { MainInventory[slot] = value; }
        }

        public ItemStack[] MainInventory { get; private set; }
    }
}
