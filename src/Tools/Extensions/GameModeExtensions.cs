using Planet.Enums;
using protocol;

namespace Planet.Tools.Extensions
{
    public static class GameModeExtensions
    {
        /// <summary>
        /// The game type of a room's game mode: survival rooms are Survival, creative rooms Creative.
        /// </summary>
        public static GameType ToGameType(this pGameMode gameMode)
        {
            return gameMode == pGameMode.CREATIVE ? GameType.Creative : GameType.Survival;
        }
    }
}
