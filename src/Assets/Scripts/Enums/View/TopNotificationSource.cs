/*
 * Sources a top notification can name; None is zero, so unassigned values read as None.
 */
namespace Planet.Assets.Scripts.Enums.View
{
    public enum TopNotificationSource
    {
        None,
        Friendship
    }
}
