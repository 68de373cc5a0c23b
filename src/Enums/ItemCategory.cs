/*
 * Declares no named values; only casts from int produce values.
 */
namespace Planet.Enums
{
    public enum ItemCategory
    {
    }
}
