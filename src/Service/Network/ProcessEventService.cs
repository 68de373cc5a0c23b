/*
 * Turns server events into changes of client state: the map's blocks and chunks, the player
 * controller, the survival inventory, the dropped item pool and the block entity the player has
 * open. Each Process method handles one event. Some only forward their arguments to a matching C#
 * event, some only change state, and a few do both. OpenedTileEntity is set by the opened event
 * and cleared by the closed and map-left events; the update and tile-entity inventory events work
 * on it in between. Protocol positions and item stacks go through two shared helpers that turn
 * them into world positions and item stacks.
 */
namespace Planet.Service.Network
{
    using System;
    using System.Collections.Generic;

    using Planet.Controller.Entity;
    using Planet.Model.Entity;
    using Planet.Model.Entity.TileEntity;
    using Planet.Model.Inventory;
    using Planet.Model.Map;
    using Planet.Model.Map.Block;
    using Planet.Model.Map.Item;
    using Planet.Model.Network.Protobuf.Elements;
    using Planet.Model.Network.Protobuf.Event;
    using Planet.Service.EntityPool;
    using Planet.Tools.Map;
    using Planet.View.Entity;

    using protocol;

    using UnityEngine;

    /// <summary>
    /// Applies the server's events to the client's state and raises those that controllers show.
    /// </summary>
    public class ProcessEventService : IProcessEventService
    {
        private readonly ISurvivalEntityPoolService _entityPoolService;
        private readonly IInventorySurvival _inventory;
        private readonly IItemStackFactory _itemStackFactory;
        private readonly IMap _map;
        private readonly IPlayerController _playerController;
        private readonly ITileEntityFactory _tileEntityFactory;

        public ProcessEventService(IMap map, IPlayerController playerController, IInventorySurvival inventory,
            IEntityPoolService entityPoolService, ITileEntityFactory tileEntityFactory, IItemStackFactory itemStackFactory)
        {
            _map = map;
            _playerController = playerController;
            _inventory = inventory;
            // The cast requires the injected pool service to be a survival pool; any other
            // implementation throws InvalidCastException here.
            _entityPoolService = (ISurvivalEntityPoolService)entityPoolService;
            _tileEntityFactory = tileEntityFactory;
            _itemStackFactory = itemStackFactory;
        }

        public event Action<pMessage.Type> ActionSucceeded;

        public event Action<ActionError, pMessage.Type> ActionFailed;

        public event Action<long, string, string> ChatMessage;

        public event Action<long, bool, pDamageType> EntityDamaged;

        public event Action<pPlayerInfo> JoinMapSucceeded;

        public event Action MapLeft;

        public event Action<pRoomListType, List<pRoom>> RoomList;

        /// <summary>
        /// The block entity the player has open, or null.
        /// </summary>
        public ITileEntity OpenedTileEntity { get; private set; }

        public void ProcessActionFailedEvent(ActionError actionError, pMessage.Type actionType)
        {
            var handler = ActionFailed;
            if (handler != null)
            {
                handler(actionError, actionType);
            }
        }

        public void ProcessActionSucceededEvent(pMessage.Type actionType)
        {
            var handler = ActionSucceeded;
            if (handler != null)
            {
                handler(actionType);
            }
        }

        public void ProcessBlockEntityOpenedEvent(pBlockEntity blockEntity)
        {
            // A new tile entity of the event's type replaces any open one, and then takes its
            // state from the event.
            OpenedTileEntity = _tileEntityFactory.CreateTileEntity(blockEntity.type);
            OpenedTileEntity.Initialize(blockEntity);
        }

        /// <summary>
        /// Updates the open block entity at that block and chunk: its slots and its furnace processes.
        /// </summary>
        public void ProcessBlockEntityUpdatedEvent(pBlockEntity blockEntity)
        {
            var tileEntity = OpenedTileEntity as TileEntity;
            // The update is ignored unless a tile entity is open and sits at the same packed block
            // index and chunk. The chunk check compares only x and z.
            if (tileEntity == null || TDLBlockParser.PackPos(tileEntity.BlockPosition) != blockEntity.block_index ||
                tileEntity.ChunkPosition != new Vector2i(blockEntity.chunk_position.x, blockEntity.chunk_position.z))
            {
                return;
            }

            // Slots are matched by list order, so stack i goes to slot i.
            for (int i = 0; i < blockEntity.inventory.item_stacks.Count; i++)
            {
                tileEntity.UpdateSlot(i, blockEntity.inventory.item_stacks[i]);
            }

            // Only furnaces have processes to update.
            var furnace = tileEntity as FurnaceTileEntity;
            if (furnace != null)
            {
                furnace.UpdateProcesses(blockEntity.furnace);
            }
        }

        public void ProcessChunkDataEvent(Vector2i chunkPosition, pChunkDataEvent chunkDataEvent)
        {
            // Hands the whole chunk event to the map, which stores it at that chunk position.
            _map.SetChunkData(chunkPosition, chunkDataEvent);
        }

        /// <summary>
        /// The inventory events sent before it carry the crafted change, so nothing is left to do.
        /// </summary>
        public void ProcessCraftingSucceededEvent()
        {
        }

        public void ProcessEntityClosedEvent()
        {
            // Later tile-entity updates are ignored until another tile entity is opened.
            OpenedTileEntity = null;
        }

        public void ProcessEntityDamagedEvent(long entityId, long sourceEntityId, bool isDead, pDamageType damageType)
        {
            // When the player's own entity dies, health is set to 0 locally. Deaths of other
            // entities are only reported through EntityDamaged.
            if (isDead && entityId == _playerController.Id)
            {
                _playerController.Health = 0;
            }

            var handler = EntityDamaged;
            if (handler != null)
            {
                handler(entityId, isDead, damageType);
            }
        }

        public void ProcessInventoryUpdatedEvent(List<int> slots, List<pItemStack> itemStacks, bool isTileEntity)
        {
            // slots and itemStacks are paired by index, so itemStacks needs at least as many
            // entries as slots.
            for (int i = 0; i < slots.Count; i++)
            {
                // Tile-entity slots get the raw protocol stack. The cast needs an open tile entity
                // that is a TileEntity; otherwise it throws.
                if (isTileEntity)
                {
                    ((TileEntity)OpenedTileEntity).UpdateSlot(slots[i], itemStacks[i]);
                }
                else
                {
                    // Player slots get a converted stack, which is null for an empty one.
                    _inventory[slots[i]] = ToItemStack(itemStacks[i]);
                }
            }
        }

        public void ProcessItemPickedUpEvent(long entityId, long playerId)
        {
            // Removes the picked-up item from the pool; an unknown id changes nothing, and the
            // player id is not used.
            _entityPoolService.DroppableItemsPool.Remove(entityId);
        }

        public void ProcessJoinMapSucceeded(pPlayerInfo playerInfo, long worldTime)
        {
            // Player fields are applied before JoinMapSucceeded is raised, so handlers see the
            // updated player. worldTime is not used.
            ProcessUpdatePlayerInfoEvent(playerInfo);
            var handler = JoinMapSucceeded;
            if (handler != null)
            {
                handler(playerInfo);
            }
        }

        public void ProcessMapEntityRemovedEvent(long entityId)
        {
            // Only dropped items are pooled, so removal looks only there, and an unknown id is
            // ignored.
            _entityPoolService.DroppableItemsPool.Remove(entityId);
        }

        /// <summary>
        /// An item entity is put into the dropped items at its world position.
        /// </summary>
        public void ProcessMapEntityUpdatedEvent(pMapEntityUpdatedEvent mapEntityUpdatedEvent)
        {
            pMapEntity entity = mapEntityUpdatedEvent.entity;
            // Entities other than items are not pooled.
            if (entity.item_entity == null)
            {
                return;
            }

            var droppableItem = new DroppableItem(_map, ToItemStack(entity.item_entity.item_stack))
            {
                Position = ToWorldPosition(entity.position)
            };
            // The indexer adds or replaces, so a repeated update for the same id swaps in a new
            // view.
            _entityPoolService.DroppableItemsPool[entity.entity_id] = new DroppableItemView(droppableItem);
        }

        /// <summary>
        /// Leaving drops the map, its entities and the open block entity.
        /// </summary>
        public void ProcessMapLeftEvent()
        {
            // State is cleared before MapLeft is raised, so handlers already see an empty map and
            // pool.
            _map.Clear();
            _entityPoolService.ClearEntityPools();
            OpenedTileEntity = null;
            var handler = MapLeft;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// The answer only shows the server is there; it changes nothing.
        /// </summary>
        public void ProcessPingEvent()
        {
        }

        public void ProcessPlayerMoveFailedEvent(PlayerMoveFailedEvent playerMoveFailedEvent)
        {
            // Without a rollback position, the player stays where the client last put it.
            if (playerMoveFailedEvent.RollbackPosition != null)
            {
                _playerController.Position = ToWorldPosition(playerMoveFailedEvent.RollbackPosition);
            }
        }

        public void ProcessProtoChatEvent(long playerId, string message, string localePrefix)
        {
            var handler = ChatMessage;
            if (handler != null)
            {
                handler(playerId, message, localePrefix);
            }
        }

        public void ProcessPutBlockEvent(BlockInfo block, long playerId)
        {
            // The chunk coordinates plus the block's x, y and z inside the chunk give the world
            // position. playerId is not used.
            _map.SetBlockData(Chunk.ToWorldPosition(new Vector2i(block.chunkX, block.chunkZ),
                new Vector3i(block.x, block.y, block.z)), new BlockData(block.blockType, block.BlockData));
        }

        public void ProcessRoomListEvent(pRoomListType type, List<pRoom> rooms)
        {
            var handler = RoomList;
            if (handler != null)
            {
                handler(type, rooms);
            }
        }

        /// <summary>
        /// Takes only the fields that the event carries: the hand slot, health, food, position and
        /// inventory (a whole inventory: slots past its stacks are empty).
        /// </summary>
        public void ProcessUpdatePlayerInfoEvent(pPlayerInfo playerInfo)
        {
            // The ShouldSerialize checks tell which optional fields the event carries, so an event
            // with only health changes only health.
            if (playerInfo.ShouldSerializehand_slot())
            {
                _playerController.InitializeCurrentItem(playerInfo.hand_slot);
            }

            if (playerInfo.ShouldSerializehealth())
            {
                _playerController.Health = playerInfo.health;
            }

            if (playerInfo.ShouldSerializefood_points())
            {
                _playerController.FoodPoints = playerInfo.food_points;
            }

            if (playerInfo.position != null)
            {
                _playerController.Position = ToWorldPosition(playerInfo.position);
            }

            if (playerInfo.inventory != null)
            {
                // For example, with a main inventory of 36 slots and 10 stacks sent, slots 0 to 9
                // are set and 10 to 35 emptied. Stacks beyond MainInventory.Length are ignored.
                for (int i = 0; i < _inventory.MainInventory.Length; i++)
                {
                    _inventory[i] = i < playerInfo.inventory.item_stacks.Count
                        ? ToItemStack(playerInfo.inventory.item_stacks[i])
                        : null;
                }
            }
        }

        private static Vector3 ToWorldPosition(pMapPosition position)
        {
            // Only x and z of the chunk position are used. The position inside the chunk keeps its
            // fractions as a Vector3.
            return Chunk.ToWorldPosition(new Vector2i(position.chunk_position.x, position.chunk_position.z),
                new Vector3(position.x, position.y, position.z));
        }

        private ItemStack ToItemStack(pItemStack itemStack)
        {
            // A null stack, a missing item, type 0, or a size of 0 or below all mean an empty slot
            // and give null. Size and metadata are cast to byte, so values above 255 wrap; for
            // example, 300 becomes 44.
            return itemStack == null || itemStack.item == null || itemStack.item.type == 0 || itemStack.size <= 0
                ? null
                : _itemStackFactory.CreateItemStack(itemStack.item.type, (byte)itemStack.size, (byte)itemStack.item.metadata);
        }
    }
}
