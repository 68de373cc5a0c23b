/*
 * Message sprite kinds. None is 0 and so is the default.
 */
namespace Planet.Enums
{
    public enum MessageSpriteType
    {
        None = 0,
        Death = 1
    }
}
