namespace Planet.Model.Map.Item
{
    public interface IFurnaceRecipesService
    {
        /// <summary>
        /// One unit of what the source smelts into, or null when it does not smelt.
        /// </summary>
        ItemStack GetSmeltingResult(ItemStack source);
    }
}
