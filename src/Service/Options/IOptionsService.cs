namespace Planet.Service.Options
{
    using Planet.Model.Options;

    /// <summary>
    /// The player's options and their changes.
    /// </summary>
    public interface IOptionsService
    {
        IOptions Options { get; }

        void SetChunkletLookRadius(int lookRadius);

        void SetBenchmarkEnabled(bool enabled);
    }
}
