/*
 * Defines a fence gate item that builds on the block item but reports IsBlock as false, lifts its
 * dropped copy and gives fixed vectors to the item builder.
 */
using Planet.Model.Map.Block.Builder;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    public class ItemFenceGate : ItemBlock
    {
        public ItemFenceGate(byte id, Block.IBlockSet blockSet)
            : base(id, blockSet)
        {
            // Reset after the base constructor runs, so this value wins over anything the base
            // sets.
            IsBlock = false;
        }

        public override Vector3 DroppableItemOffset
        {
            get { return new Vector3(0, 0.9f, 0); }
        }

        public override IMeshData BuildTool(IItemBuilder itemBuilder, short metaData = 0)
        {
            // The metadata passes straight through to the builder.
            return itemBuilder.BuildItem(this, new Vector3(0.0f, 0.5f, 0.0f), new Vector3(0.0f, -280.0f, 210.0f), metaData);
        }
    }
}
