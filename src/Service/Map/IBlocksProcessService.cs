using Planet.Tools.Map;

namespace Planet.Service.Map
{
    /// <summary>
    /// Changes blocks of the client's map.
    /// </summary>
    public interface IBlocksProcessService
    {
        /// <summary>
        /// Empties the block at the world position.
        /// </summary>
        void RemoveBlockData(Vector3i position);
    }
}
