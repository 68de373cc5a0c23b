/*
 * Holds the data behind a craft button: an item stack and a count, both set together through
 * InitModel.
 */
namespace Planet.Model.View.Game.Toolbox.CraftWindow
{
    using Map.Item;

    public interface ICraftButtonViewModel
    {
        ItemStack ItemStack { get; }

        int Count { get; }

        void InitModel(ItemStack itemStack, int count);
    }
}
