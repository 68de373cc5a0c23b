namespace Planet.Model.View.Friendship
{
    using Enums;

    /// <summary>
    /// A user known to the friendship service, with the player's friendship with them.
    /// </summary>
    public class UserInfo
    {
        public string Name { get; set; }

        public FriendshipStatus Status { get; set; }
    }
}
