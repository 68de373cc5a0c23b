/*
 * Creates mesh data with an optional vertex count, and resizes for a maximum chunk count.
 */
namespace Planet.Model.Map
{
    public interface IMeshDataFactory
    {
        IMeshData Create(int vertexCount = 0);

        void Resize(uint maxChunkCount);
    }
}
