/*
 * Empties a block by writing a default BlockData at its world position into the injected map;
 * nothing else changes.
 */
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Tools.Map;

namespace Planet.Service.Map
{
    public class BlocksProcessService : IBlocksProcessService
    {
        private readonly IMap _map;

        public BlocksProcessService(IMap map)
        {
            _map = map;
        }

        public void RemoveBlockData(Vector3i position)
        {
            _map.SetBlockData(position, new BlockData());
        }
    }
}
