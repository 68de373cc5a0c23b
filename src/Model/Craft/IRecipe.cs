/*
 * Recipe contract: component and result item stacks, group, category and description data, plus a
 * craftability check against the player's inventory controller.
 */
using Planet.Controller.Inventory;
using Planet.Enums;
using Planet.Model.Map.Item;

namespace Planet.Model.Craft
{
    public interface IRecipe
    {
        bool RequiresWorkbench { get; }

        ItemStack[] Components { get; }

        CraftGroup CraftGroup { get; }

        int RecipeId { get; }

        ItemStack CraftingResult { get; }

        string Description { get; }

        bool CheckMetadata { get; }

        ItemCategory ItemCategory { get; }

        bool CanBeCrafted(IPlayerInventoryController inventoryController);
    }
}
