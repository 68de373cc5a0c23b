namespace Planet.Enums
{
    /// <summary>
    /// Values fixed for this build of the game.
    /// </summary>
    public static class Constants
    {
        public const bool IsUndergroundBuild = false;
    }
}
