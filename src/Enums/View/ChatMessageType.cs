/*
 * Chat message kinds with explicit values 0 to 2.
 */
namespace Planet.Enums.View
{
    public enum ChatMessageType
    {
        Message = 0,
        System = 1,
        Death = 2
    }
}
