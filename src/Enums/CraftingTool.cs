/*
 * Places where crafting is done. Inventory is 0 and so is the default.
 */
namespace Planet.Enums
{
    public enum CraftingTool
    {
        Inventory,
        Workbench,
        Furnace
    }
}
