/*
 * Buttons reported by the windows' Closed events. Positive is 0 and so is the default.
 */
namespace Planet.Enums.View
{
    public enum WindowButtonType {
        Positive,
        Negative,
        Neutral
    }
}
