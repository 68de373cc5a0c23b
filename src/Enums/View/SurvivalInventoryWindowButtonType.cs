/*
 * Survival inventory window buttons with explicit values 0 to 2.
 */
namespace Planet.Enums.View
{
    public enum SurvivalInventoryWindowButtonType
    {
        Armor = 0,
        Craft = 1,
        StatusEffect = 2
    }
}
