/*
 * Extension HasFlag is true when value and flag share any set bit, false when flag is zero.
 */
namespace Planet.Enums
{
    public static class FriendshipFilterExtensions
    {
        public static bool HasFlag(this FriendshipFilter value, FriendshipFilter flag)
        {
            return (value & flag) != 0;
        }
    }
}
