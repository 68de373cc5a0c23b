using System.Linq;
using Planet.Controller.Inventory;
using Planet.Enums;
using Planet.Model.Map.Item;

namespace Planet.Model.Craft
{
    /// <summary>
    /// A crafting recipe: its components, taken from the inventory in any slots, give the result.
    /// </summary>
    public class Recipe : IRecipe
    {
        public Recipe(int recipeId, ItemStack craftingResult, CraftGroup craftGroup, bool requiresWorkbench,
            params ItemStack[] components)
        {
            RecipeId = recipeId;
            CraftingResult = craftingResult;
            CraftGroup = craftGroup;
            RequiresWorkbench = requiresWorkbench;
            Components = components;
        }

        public bool RequiresWorkbench { get; private set; }

        public ItemStack[] Components { get; private set; }

        public CraftGroup CraftGroup { get; private set; }

        public int RecipeId { get; private set; }

        public ItemStack CraftingResult { get; private set; }

        public string Description
        {
            get { return CraftingResult.Item.Name; }
        }

        public bool CheckMetadata
        {
            get { return true; }
        }

        public ItemCategory ItemCategory { get; set; }

        /// <summary>
        /// True when the inventory holds every component in at least its count.
        /// </summary>
        public bool CanBeCrafted(IPlayerInventoryController inventoryController)
        {
            return Components.All(component => inventoryController.Inventory.MainInventory
                .Where(component.IsItemEqual).Sum(x => x.StackSize) >= component.StackSize);
        }
    }
}
