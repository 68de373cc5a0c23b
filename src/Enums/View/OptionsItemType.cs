/*
 * Declares no named values; its default, zero, has no name.
 */
namespace Planet.Enums.View
{
    public enum OptionsItemType
    {
    }
}
