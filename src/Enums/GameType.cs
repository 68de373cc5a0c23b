/*
 * The game modes, numbered from Survival at 0 to OwnedRooms at 5.
 */
namespace Planet.Enums
{
    public enum GameType
    {
        Survival,
        Creative,
        SingleplayerSurvival,
        SingleplayerCreative,
        Tutorial,
        OwnedRooms
    }
}
