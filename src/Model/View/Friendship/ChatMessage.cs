namespace Planet.Model.View.Friendship
{
    /// <summary>
    /// One message of the chat with a user; IsOwn marks the player's own.
    /// </summary>
    public class ChatMessage
    {
        public bool IsOwn { get; set; }

        public bool IsRead { get; set; }

        public string Message { get; set; }
    }
}
