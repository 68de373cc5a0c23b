namespace Planet.Enums.Thread
{
    /// <summary>
    /// Task priorities, highest first; MainThread runs on the main thread queue.
    /// </summary>
    public enum Priority
    {
        MainThread,
        High,
        Normal
    }
}
