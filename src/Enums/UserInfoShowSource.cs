/*
 * Sources from which user info is shown: Chat is 0 and the players list window is 1.
 */
namespace Planet.Enums
{
    public enum UserInfoShowSource
    {
        Chat = 0,
        PlayersListWindow = 1
    }
}
