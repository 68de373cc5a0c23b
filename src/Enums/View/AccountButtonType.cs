/*
 * Account buttons. Guest is explicitly 0 and the other member follows at 1.
 */
namespace Planet.Enums.View
{
    public enum AccountButtonType
    {
        Guest = 0,
        Facebook
    }
}
