/*
 * Base tile entity contract: item stacks read by index, block and chunk positions, a type, setup
 * from a protocol block entity, and an update event that carries an int.
 */
using System;
using Planet.Enums;
using Planet.Model.Map.Item;
using Planet.Tools.Map;

namespace Planet.Model.Entity.TileEntity
{
    public interface ITileEntity
    {
        event Action<int> NotifyUpdateTileEntity;

        ItemStack this[int index] { get; }

        Vector3i BlockPosition { get; }

        Vector2i ChunkPosition { get; }

        TileEntityType Type { get; }

        void Initialize(protocol.pBlockEntity blockEntity);
    }
}
