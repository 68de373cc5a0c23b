/*
 * A releasable benchmark that callers start and stop, and that signals completion through
 * BenchmarkFinish.
 */
namespace Planet.Service.Benchmark
{
    using System;

    using Uniject.Interface;

    public interface IBenchmarkService : IReleasable
    {
        event Action BenchmarkFinish;

        void Start();

        void Stop();
    }
}
