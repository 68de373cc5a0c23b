namespace Planet.Model.Map
{
    /// <summary>
    /// A section of a chunk, as the chunklet builder and factory name it.
    /// </summary>
    public interface IChunklet
    {
    }
}
