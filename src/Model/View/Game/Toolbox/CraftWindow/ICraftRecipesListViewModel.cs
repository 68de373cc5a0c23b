/*
 * Holds the data behind one recipe entry in the craft window: the recipe, whether it can be
 * crafted, and an item count, all set together by InitModel.
 */
namespace Planet.Model.View.Game.Toolbox.CraftWindow
{
    using Craft;

    public interface ICraftRecipesListViewModel
    {
        IRecipe Recipe { get; }

        bool CanBeCrafted { get; }

        int Count { get; }

        void InitModel(IRecipe recipe, bool canBeCrafted, int itemCount);
    }
}
