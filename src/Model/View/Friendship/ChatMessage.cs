namespace Planet.Model.View.Friendship
{
    /// <summary>
    /// One message of the chat with a user, and whether it has been read.
    /// </summary>
    public class ChatMessage
    {
        public bool IsRead { get; set; }
    }
}
