namespace Planet.Model.Inventory
{
    /// <summary>
    /// One slot of an inventory window.
    /// </summary>
    public class InventorySlot
    {
    }
}
