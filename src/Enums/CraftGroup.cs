/*
 * Craft groups, with None placed last at 5 rather than at 0.
 */
namespace Planet.Enums
{
    public enum CraftGroup
    {
        Block,
        Tool,
        Armor,
        Food,
        Other,
        None
    }
}
