namespace Planet.Model.Inventory
{
    using Planet.Model.Map.Item;

    /// <summary>
    /// The player's survival inventory; an empty slot holds null.
    /// </summary>
    public interface IInventorySurvival
    {
        ItemStack this[int slot] { get; set; }

        ItemStack[] MainInventory { get; }
    }
}
