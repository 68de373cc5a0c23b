namespace Planet.Model.Map
{
    /// <summary>
    /// A section of a chunk.
    /// </summary>
    public interface IChunklet
    {
    }
}
