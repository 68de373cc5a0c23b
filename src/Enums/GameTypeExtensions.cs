/*
 * Extension methods on GameType that tell single-player modes apart and map each mode to its
 * display text from LangResources.
 */
using System;

namespace Planet.Enums
{
    public static class GameTypeExtensions
    {
        public static bool IsSinglePlayer(this GameType gameType)
        {
            // Matching works on the enum name, lowercased: SingleplayerCreative becomes
            // "singleplayercreative" and matches, while Tutorial has no such text in its name and
            // is listed separately.
            return
                gameType.ToString()
                    .ToLower()
                    .Contains("singleplayer") ||
                gameType == GameType.Tutorial;
        }

        public static string ToLocalizedString(this GameType gameType)
        {
            switch (gameType)
            {
                case GameType.Survival:
                    return LangResources.Common.SurvivalMode;
                case GameType.Creative:
                    return LangResources.Common.CreativeMode;
                case GameType.SingleplayerSurvival:
                    return LangResources.Common.SingleplayerSurvivalMode;
                case GameType.SingleplayerCreative:
                    return LangResources.Common.SingleplayerCreativeMode;
                case GameType.Tutorial:
                    return LangResources.Tutorial.TutorialTitle;
                case GameType.OwnedRooms:
                    return LangResources.OwnedRooms.Name;
            }

            // Any value not listed above is logged instead of thrown, so callers still get a
            // string, though it is empty.
            Tools.SLogger.LogException( new ArgumentOutOfRangeException( "gameType", gameType, null ) );

            return String.Empty;
        }
    }
}
