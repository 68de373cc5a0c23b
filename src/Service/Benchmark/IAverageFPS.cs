namespace Planet.Service.Benchmark
{
    /// <summary>
    /// Average frame rate over the frames recorded between StartRecord and StopRecord.
    /// </summary>
    public interface IAverageFPS
    {
        void StartRecord();

        void StopRecord();

        void Reset();

        float GetAverageFPS();
    }
}
