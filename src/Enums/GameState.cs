/*
 * Whether the player is in the main menu or on a map.
 */
namespace Planet.Enums
{
    public enum GameState
    {
        MainMenu,
        OnMap
    }
}
