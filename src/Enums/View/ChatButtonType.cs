/*
 * Chat buttons, implicitly numbered 0 to 4. Show is the default.
 */
namespace Planet.Enums.View
{
    public enum ChatButtonType
    {
        Show,
        Hide,
        Clear,
        Filter,
        Friendship,
    }
}
