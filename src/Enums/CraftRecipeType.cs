/*
 * Two recipe types. Simple is 0 and so is the default.
 */
namespace Planet.Enums
{
    public enum CraftRecipeType
    {
        Simple,
        All,
    }
}
