/*
 * Tags on queued tasks, so that Clear(type) can drop one kind.
 */
namespace Planet.Enums.Thread
{
    public enum TaskType
    {
        Default,
        ChunkData,
        Benchmark
    }
}
