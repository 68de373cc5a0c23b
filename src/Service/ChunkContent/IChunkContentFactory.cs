/*
 * Produces chunk content objects and has operations to resize its capacity and to recreate its
 * contents.
 */
namespace Planet.Service.ChunkContent
{
    using Planet.Model.Map;

    public interface IChunkContentFactory
    {
        IChunkContent Create();

        void Resize(uint newCapacity);

        void Recreate();
    }
}
