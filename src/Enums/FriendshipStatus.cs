/*
 * Friendship states with explicit values. None is 0 and so is the default.
 */
namespace Planet.Enums
{
    public enum FriendshipStatus
    {
        None = 0,
        Pending = 1,
        Approved = 2
    }
}
