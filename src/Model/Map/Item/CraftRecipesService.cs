/*
 * Builds five fixed recipes when constructed, making each item stack through the factory, and then
 * returns them by recipe id. Each recipe keeps the stacks made here.
 */
namespace Planet.Model.Map.Item
{
    using System.Collections.Generic;

    using Planet.Enums;
    using Planet.Model.Craft;

    /// <summary>
    /// The crafting recipes, by id.
    /// </summary>
    public class CraftRecipesService : ICraftRecipesService
    {
        private readonly Dictionary<int, IRecipe> _recipes = new Dictionary<int, IRecipe>();

        public CraftRecipesService(IItemStackFactory itemStackFactory)
        {
            var f = itemStackFactory;
            Add(new Recipe(1, f.CreateItemStack(5, 4), CraftGroup.Block, false, f.CreateItemStack(17)));
            Add(new Recipe(2, f.CreateItemStack(280, 4), CraftGroup.Other, false, f.CreateItemStack(5, 2)));
            Add(new Recipe(3, f.CreateItemStack(58), CraftGroup.Block, false, f.CreateItemStack(5, 4)));
            Add(new Recipe(4, f.CreateItemStack(54), CraftGroup.Block, true, f.CreateItemStack(5, 8)));
            Add(new Recipe(5, f.CreateItemStack(61), CraftGroup.Block, true, f.CreateItemStack(4, 8)));
        }

        public IRecipe GetRecipeById(int recipeId)
        {
            // Indexing the dictionary throws KeyNotFoundException for an unknown id.
            return _recipes[recipeId];
        }

        private void Add(IRecipe recipe)
        {
            // Dictionary.Add throws ArgumentException on a repeated id, so each recipe id must be
            // unique.
            _recipes.Add(recipe.RecipeId, recipe);
        }
    }
}
