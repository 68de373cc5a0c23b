/*
 * Declares lookup of a crafting recipe by its numeric id.
 */
namespace Planet.Model.Map.Item
{
    using Planet.Model.Craft;

    public interface ICraftRecipesService
    {
        IRecipe GetRecipeById(int recipeId);
    }
}
