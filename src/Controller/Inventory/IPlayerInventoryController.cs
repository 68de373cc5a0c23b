namespace Planet.Controller.Inventory
{
    using Planet.Model.Inventory;
    using Planet.Model.Map.Item;

    public interface IPlayerInventoryController
    {
        IInventorySurvival Inventory { get; }

        /// <summary>
        /// The first slot holding the same item with room left, else the first empty slot, else -1.
        /// </summary>
        int FirstAvailableStackIndex(ItemStack itemStack);
    }
}
