namespace Planet.Model.Inventory
{
    /// <summary>
    /// One slot of an inventory window, as its views name it.
    /// </summary>
    public class InventorySlot
    {
    }
}
