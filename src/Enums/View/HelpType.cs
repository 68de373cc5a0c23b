/*
 * Declares no named values; default(HelpType) is zero, which has no name.
 */
namespace Planet.Enums.View
{
    public enum HelpType
    {
    }
}
