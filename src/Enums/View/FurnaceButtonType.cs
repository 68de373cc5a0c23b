/*
 * Declares no named values; only casts from int produce values.
 */
namespace Planet.Enums.View
{
    public enum FurnaceButtonType
    {
    }
}
