/*
 * Maps a source item id to the id it smelts into, and builds the result through the factory. The
 * source's damage and stack size play no part.
 */
namespace Planet.Model.Map.Item
{
    using System.Collections.Generic;

    /// <summary>
    /// What each item smelts into, by source item id.
    /// </summary>
    public class FurnaceRecipesService : IFurnaceRecipesService
    {
        private readonly IItemStackFactory _itemStackFactory;

        /// <summary>
        /// For example, 15 (iron_ore in ItemSet) gives 265 (iron_ingot).
        /// </summary>
        private readonly Dictionary<int, int> _results = new Dictionary<int, int>
        {
            { 4, 1 },
            { 15, 265 },
            { 17, 263 },
            { 319, 320 }
        };

        public FurnaceRecipesService(IItemStackFactory itemStackFactory)
        {
            _itemStackFactory = itemStackFactory;
        }

        public ItemStack GetSmeltingResult(ItemStack source)
        {
            int resultId;
            // A null source or an unlisted id gives null; otherwise the result is a one-item
            // stack, the factory's default size.
            return source != null && _results.TryGetValue(source.Item.Id, out resultId)
                ? _itemStackFactory.CreateItemStack(resultId)
                : null;
        }
    }
}
