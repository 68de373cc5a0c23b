/*
 * Friendship actions with explicit values 0 to 8. None is 0 and so is the default.
 */
namespace Planet.Enums
{
    public enum FriendshipAction
    {
        None = 0,
        ApproveFriendship = 1,
        CancelFriendship = 2,
        Chat = 3,
        DenyFriendship = 4,
        FriendshipRequest = 5,
        Select = 6,
        Teleport = 7,
        Search = 8
    }
}
