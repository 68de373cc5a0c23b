namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// The screen edge an ad banner takes room at.
    /// </summary>
    public enum OffsetDirection
    {
        None = 0,
        Top,
        Bottom
    }
}
