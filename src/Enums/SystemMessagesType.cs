/*
 * System message kinds: Message is 0, Warning is 1 and Error is 2.
 */
namespace Planet.Enums
{
    public enum SystemMessagesType
    {
        Message,
        Warning,
        Error
    }
}
