/*
 * Keeps one GameOptions object for its whole lifetime. Options returns that same object, so values
 * set through the two setters show in every holder of it.
 */
namespace Planet.Service.Options
{
    using Planet.Model.Options;

    public class OptionsService : IOptionsService
    {
        private readonly GameOptions _options = new GameOptions();

        public IOptions Options
        {
            get { return _options; }
        }

        public void SetChunkletLookRadius(int lookRadius)
        {
            _options.ChunkletLookRadius = lookRadius;
        }

        public void SetBenchmarkEnabled(bool enabled)
        {
            _options.BenchmarkEnabled = enabled;
        }
    }
}
