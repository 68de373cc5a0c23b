/*
 * Declares no named values; only the default value zero exists.
 */
namespace Planet.View.Game.HUD.MediaShare
{
    public enum MediaShareAction
    {
    }
}
