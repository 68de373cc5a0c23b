namespace Planet.Enums
{
    /// <summary>
    /// Values that differ between the platforms the game is built for; this build has no store.
    /// </summary>
    public static class PlatformDependentConstants
    {
        public const bool StoreEnabled = false;
    }
}
