/*
 * Builds block data from a block id or a block, with overloads that add a data byte and either one
 * light byte or separate sky and block light bytes.
 */
namespace Planet.Model.Map.Block
{
    public interface IBlockDataFactory
    {
        BlockData CreateBlockData(byte blockId);

        BlockData CreateBlockData(byte blockId, byte data, byte skyLight, byte blockLight);

        BlockData CreateBlockData(Block block, byte data = 0);

        BlockData CreateBlockData(byte blockId, byte data, byte light);
    }
}
