/*
 * Holds a block entity's chunk position, block position and slots, all taken from a network block
 * entity message by Initialize. Slots are kept as protocol stacks and are turned into item stacks
 * only when read through the indexer. UpdateSlot replaces one slot and raises
 * NotifyUpdateTileEntity with its index.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Network.Protobuf.Elements;
using Planet.Model.Map.Item;
using Planet.Tools.Map;
using protocol;

namespace Planet.Model.Entity.TileEntity
{
    /// <summary>
    /// A block entity with slots. The slots are the stacks of the block entity message it was
    /// initialized with, so every tile entity initialized from one message sees the same slots.
    /// </summary>
    public abstract class TileEntity : ITileEntity
    {
        private readonly IItemStackFactory _itemStackFactory;
        /// <summary>
        /// Empty until Initialize, so indexing a slot before then throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private List<pItemStack> _slots = new List<pItemStack>();

        protected TileEntity(IItemStackFactory itemStackFactory)
        {
            _itemStackFactory = itemStackFactory;
        }

        public event Action<int> NotifyUpdateTileEntity;

        public ItemStack this[int index]
        {
            get
            {
                pItemStack slot = _slots[index];
                // A slot reads as null when it is empty: no stack, no item, type 0, or a size of 0
                // or less. Size and metadata are cast to byte without a range check, so a size of
                // 300 reads as 44.
                return slot == null || slot.item == null || slot.item.type == 0 || slot.size <= 0
                    ? null
                    : _itemStackFactory.CreateItemStack(slot.item.type, (byte)slot.size, (byte)slot.item.metadata);
            }
        }

        public Vector3i BlockPosition { get; private set; }

        public Vector2i ChunkPosition { get; private set; }

        public abstract TileEntityType Type { get; }

        public virtual void Initialize(pBlockEntity blockEntity)
        {
            ChunkPosition = new Vector2i(blockEntity.chunk_position.x, blockEntity.chunk_position.z);
            BlockPosition = TDLBlockParser.ExtractPosition(blockEntity.block_index);
            _slots = blockEntity.inventory.item_stacks;
        }

        public void UpdateSlot(int index, pItemStack itemStack)
        {
            // The index must fall within the slots from Initialize, because assigning by index
            // does not grow the list.
            _slots[index] = itemStack;
            var handler = NotifyUpdateTileEntity;
            if (handler != null)
            {
                handler(index);
            }
        }
    }
}
