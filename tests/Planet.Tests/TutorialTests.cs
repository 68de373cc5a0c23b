/*
 * Plays the offline tutorial session inside the kernel and checks how the game answers client
 * actions. The constructor binds the kernel, opens the tutorial and caches the action service, the
 * survival inventory, the item factory and the player controller. It then runs three frames so the
 * join finishes. Tests fill inventory slots directly and send actions through Send, which wraps a
 * message type and a fill callback in a ClientAction that requires the OnMap state. Results are
 * read straight from the inventory, the dropped-item pool, the opened tile entity, the map or the
 * die window. Frames advances time and pumps updates and queued tasks, which lets delayed work
 * such as smelting finish. Open and Move cover the tile-entity actions at block (8, 51, 8) of a
 * chunk.
 */
using System;
using System.Linq;
using Ninject;
using Planet.Controller;
using Planet.Controller.Entity;
using Planet.Controller.Game.Survival;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Inventory;
using Planet.Model.Map;
using Planet.Model.Map.Item;
using Planet.Model.Network.Protobuf.Elements;
using Planet.Service.EntityPool;
using Planet.Service.Network;
using Planet.Tools.Map;
using Planet.View.UIRootInheritor;
using protocol;
using Uniject.Impl;
using UnityEngine;
using Xunit;

namespace Planet.Tests
{
    /// <summary>
    /// Offline play: the start opens the session on the local server and joins; the tests then send
    /// the actions through the action service as the client would.
    /// </summary>
    public class TutorialTests
    {
        /// <summary>
        /// Each fact gets its own kernel and so its own tutorial session.
        /// </summary>
        private readonly IKernel _kernel = new StandardKernel();
        private readonly IProcessActionService _actions;
        private readonly IInventorySurvival _inventory;
        private readonly IItemStackFactory _items;
        private readonly IPlayerController _player;

        public TutorialTests()
        {
            Starter.AddBindings(_kernel);
            Starter.OpenTutorial(_kernel);
            _actions = _kernel.Get<IProcessActionService>();
            _inventory = _kernel.Get<IInventorySurvival>();
            _items = _kernel.Get<IItemStackFactory>();
            _player = _kernel.Get<IPlayerController>();
            // Three 0.02 s frames let the join complete before any test sends actions.
            Frames(3, 0.02f);
        }

        [Fact]
        public void JoiningLoadsTheChunksAroundTheOriginAndSpawnsThePlayer()
        {
            IMap map = _kernel.Get<IMap>();
            // 49 ready chunks make a 7x7 area, and 40 of them are spawn chunks, leaving 9 that can
            // be rented, such as (1, 1).
            Assert.Equal(49, map.Chunks.Count(x => x.IsReady));
            Assert.Equal(40, map.Chunks.Count(x => x.IsSpawnChunk));
            Assert.Equal(ChunkRentStatus.SpawnZone, map.GetChunk(new Vector2i(-3, 1)).RentStatus);
            Assert.Equal(ChunkRentStatus.Available, map.GetChunk(new Vector2i(1, 1)).RentStatus);
            // World (8, 51, 40) is block (8, 51, 8) of chunk (0, 2), the block that
            // StacksMoveIntoTheChestAndBack opens as a chest.
            Assert.Equal(54, map.GetBlockData(new Vector3i(8, 51, 40)).Id);
            // The player starts at the origin at height 51 with 20 health and 20 food.
            Assert.Equal(new Vector3i(0, 51, 0), _player.Position3I);
            Assert.Equal(20, _player.Health);
            Assert.Equal(20, _player.FoodPoints);
        }

        [Fact]
        public void CraftingTakesTheComponentsAndMergesTheResultIntoTheHandSlot()
        {
            _inventory[0] = _items.CreateItemStack(17);
            _inventory[1] = _items.CreateItemStack(5, 2);

            // Recipe 1 empties slot 0 and adds 4 planks to the 2 already in slot 1, for 6. The
            // current item slot moves to 1, the slot that holds the result.
            Send(pMessage.Type.CRAFT_ITEM_ACTION, m => m.craft_item_action = new pCraftItemAction { recipe_id = 1 });

            Assert.Null(_inventory[0]);
            Assert.Equal("6xplanks:0", _inventory[1].ToString());
            Assert.Equal(1, _player.CurrentItemSlot);
        }

        [Fact]
        public void DroppingKeepsTheRestOfTheStackAndTheDroppedItemIsPickedUp()
        {
            // The pool is keyed by entity id, and that key is what a pick action sends.
            var pool = ((ISurvivalEntityPoolService)_kernel.Get<IEntityPoolService>()).DroppableItemsPool;
            _inventory[3] = _items.CreateItemStack(4, 9);

            // Dropping 4 of 9 leaves 5 in the slot. The dropped stack appears half a block above
            // the player's height of 51.
            Send(pMessage.Type.DROP_ITEM_ACTION, m => m.drop_item_action = new pDropItemAction { slot = 3, count = 4 });
            Assert.Equal("5xcobblestone:0", _inventory[3].ToString());
            var dropped = pool.Single();
            Assert.Equal("4xcobblestone:0", dropped.Value.DroppableItem.ItemStack.ToString());
            Assert.Equal(51.5f, dropped.Value.DroppableItem.Position.y);

            // Picking up adds the 4 back onto the 5 in slot 3, and the pool is emptied.
            Send(pMessage.Type.PICK_ITEM_ACTION, m => m.pick_item_action = new pPickItemAction { entity_id = dropped.Key });
            Assert.Empty(pool);
            Assert.Equal("9xcobblestone:0", _inventory[3].ToString());

            // Dropping the whole count of 9 clears the slot.
            Send(pMessage.Type.DROP_ITEM_ACTION, m => m.drop_item_action = new pDropItemAction { slot = 3, count = 9 });
            Assert.Null(_inventory[3]);
        }

        [Fact]
        public void APickedUpMilkBucketTakesASlotOfItsOwnWhileFoodStacks()
        {
            var pool = ((ISurvivalEntityPoolService)_kernel.Get<IEntityPoolService>()).DroppableItemsPool;
            _inventory[0] = _items.CreateItemStack(335);
            _inventory[1] = _items.CreateItemStack(297);
            _inventory[5] = _items.CreateItemStack(335);
            _inventory[6] = _items.CreateItemStack(297);

            foreach (int slot in new[] { 5, 6 })
            {
                // fill runs inside the ClientAction constructor, so the lambda uses the loop's
                // current slot before the next iteration.
                Send(pMessage.Type.DROP_ITEM_ACTION, m => m.drop_item_action = new pDropItemAction { slot = slot, count = 1 });
                // Each drop is picked up again before the next one, so the pool holds exactly one
                // entity at a time.
                long dropped = pool.Single().Key;
                Send(pMessage.Type.PICK_ITEM_ACTION, m => m.pick_item_action = new pPickItemAction { entity_id = dropped });
            }

            // The bread joins the bread in slot 1, making 2. The milk bucket goes to slot 2, the
            // first empty slot, and not onto the bucket in slot 0.
            Assert.Equal("1xmilk_bucket:0", _inventory[0].ToString());
            Assert.Equal("2xbread:0", _inventory[1].ToString());
            Assert.Equal("1xmilk_bucket:0", _inventory[2].ToString());
        }

        [Fact]
        public void StacksMoveIntoTheChestAndBack()
        {
            _inventory[0] = _items.CreateItemStack(5, 10);
            // The tile entity at (8, 51, 8) of chunk (0, 2) opens as a chest.
            ITileEntity chest = Open(0, 2);

            // Moves 3 planks (type 5) from player slot 0 to chest slot 0, leaving 10 - 3 = 7.
            Move(0, 0, 5, 3, false);
            Assert.Equal(TileEntityType.Chest, chest.Type);
            Assert.Equal("7xplanks:0", _inventory[0].ToString());
            Assert.Equal("3xplanks:0", chest[0].ToString());

            // The rest of the stack joins the same chest slot, though the player slot is empty by then.
            Move(0, 0, 5, 7, false);
            Assert.Null(_inventory[0]);
            Assert.Equal("10xplanks:0", chest[0].ToString());

            // With toPlayer true the direction reverses: 3 of the 10 go from chest slot 0 to
            // player slot 0, leaving 7.
            Move(0, 0, 5, 3, true);
            Assert.Equal("3xplanks:0", _inventory[0].ToString());
            Assert.Equal("7xplanks:0", chest[0].ToString());

            // The close action needs no fields, and it clears the opened tile entity.
            Send(pMessage.Type.CLOSE_BLOCK_ENTITY_ACTION, m => { });
            Assert.Null(((ProcessEventService)_kernel.Get<IProcessEventService>()).OpenedTileEntity);
        }

        [Fact]
        public void FurnaceSmeltsOneUnitAfterTheDelay()
        {
            _inventory[0] = _items.CreateItemStack(15, 2);
            _inventory[1] = _items.CreateItemStack(263);
            // The block at (8, 51, 8) of chunk (0, -2) is opened as a furnace.
            var furnace = (IFurnaceTileEntity)Open(0, -2);

            // Both ore go into furnace slot 0 and the single fuel item into slot 1. The fuel slot
            // is empty straight after, and burning has started.
            Move(0, 0, 15, 2, false);
            Move(1, 1, 263, 1, false);
            Assert.Null(_inventory[0]);
            Assert.Null(furnace.Fuel);
            Assert.True(furnace.ItemBurningProcess.IsActive);

            // After 5 s there is no result yet. After another 6 s, 11 s in all, one ore has become
            // an ingot and one is left, and burning has stopped.
            Frames(1, 5f);
            Assert.Null(furnace.Result);
            Frames(1, 6f);
            Assert.Equal("1xiron_ingot:0", furnace.Result.ToString());
            Assert.Equal("1xiron_ore:0", furnace.Source.ToString());
            Assert.False(furnace.ItemBurningProcess.IsActive);

            // A furnace closed while it smelts: a chest opened before the delay ends gets nothing.
            _inventory[1] = _items.CreateItemStack(263);
            Move(1, 1, 263, 1, false);
            Send(pMessage.Type.CLOSE_BLOCK_ENTITY_ACTION, m => { });
            ITileEntity chest = Open(0, 2);
            // The 11 s frame would be enough for a full smelt, yet the chest opened afterwards
            // must stay empty.
            Frames(1, 11f);
            Assert.Null(chest[0]);
            Assert.Null(chest[2]);
        }

        [Fact]
        public void BreakingDropsTheOldBlockAndPlacingTakesFromTheHandSlot()
        {
            var pool = ((ISurvivalEntityPoolService)_kernel.Get<IEntityPoolService>()).DroppableItemsPool;
            // PackPos turns local block coordinates into the block_index the put and open actions
            // expect.
            int chestIndex = TDLBlockParser.PackPos(new Vector3i(8, 51, 8));
            // Putting tdl 0 over the chest in chunk (0, 2) drops one item with id 54. It appears
            // at the block's centre in world space: (8.5, 51.5, 40.5).
            Send(pMessage.Type.PUT_BLOCK_ACTION, m => m.put_block_action = new pPutBlockAction
            {
                chunk_position = new pChunkPosition { x = 0, z = 2 }, block_index = chestIndex, block_tdl = 0
            });
            Assert.Equal(54, pool.Single().Value.DroppableItem.Item.Id);
            Assert.Equal(new Vector3(8.5f, 51.5f, 40.5f), pool.Single().Value.DroppableItem.Position);
            // After two frames of 0.3 s, the chunklet with x and z matching chunk (0, 2) is marked
            // priority dirty.
            Frames(2, 0.3f);
            Assert.True(_kernel.Get<IMap>().GetChunkletData(new Vector3i(0, 3, 2)).IsPriorityDirty);

            _inventory[2] = _items.CreateItemStack(3, 3);
            // Right-clicking with item_slot 2 makes the dirt stack in slot 2 the hand slot. The
            // put with tdl 3 in chunk (0, 0) then takes one from it, 3 to 2.
            Send(pMessage.Type.HAND_ACTION, m => m.hand_action = new pHandAction { gesture = HandGesture.RIGHT_CLICK, item_slot = 2 });
            Send(pMessage.Type.PUT_BLOCK_ACTION, m => m.put_block_action = new pPutBlockAction
            {
                chunk_position = new pChunkPosition { x = 0, z = 0 }, block_index = chestIndex, block_tdl = 3
            });
            Assert.Equal("2xdirt:0", _inventory[2].ToString());
        }

        [Fact]
        public void DeathsOpenTheDieWindowWhoseButtonsRespawnOrLeave()
        {
            IDieWindowController dieWindow = _kernel.Get<IDieWindowController>();

            // A 7.9 fall costs 7 health, 20 to 13, and is not fatal.
            Send(pMessage.Type.FALL_DOWN_ACTION, m => m.fall_down_action = new pFallDownAction { fall_height = 7.9f });
            Assert.Equal(13, _player.Health);
            Assert.False(dieWindow.IsShown);

            // A 20 fall kills. The title gives the cause, then the position in brackets on the
            // next line.
            Send(pMessage.Type.FALL_DOWN_ACTION, m => m.fall_down_action = new pFallDownAction { fall_height = 20f });
            Assert.True(dieWindow.IsShown);
            Assert.Equal("You hit the ground too hard\r\n[0, 0]", Part(dieWindow, "Window/Title").GetComponent<UILabel>().text);

            // Respawn restores 20 health and returns the player to the spawn position.
            UICamera.Click(Part(dieWindow, "Window/PositiveButton"));
            Assert.False(dieWindow.IsShown);
            Assert.Equal(20, _player.Health);
            Assert.Equal(new Vector3i(0, 51, 0), _player.Position3I);

            Send(pMessage.Type.SUICIDE_ACTION, m => { });
            Assert.Equal("You died\r\n[0, 0]", Part(dieWindow, "Window/Title").GetComponent<UILabel>().text);
            // Leaving returns to the main menu and empties the map.
            UICamera.Click(Part(dieWindow, "Window/NegativeButton"));
            Assert.Equal(GameState.MainMenu, _actions.GameState);
            Assert.Empty(_kernel.Get<IMap>().Chunks);

            // The left session's window handler is gone: a death in the next session respawns once.
            int respawns = 0;
            // A second session is opened in the same kernel and counts its own Respawn events. A
            // count of exactly 1 means the first session's handler no longer acts on the shared
            // die window.
            Starter.OpenTutorial(_kernel).Respawn += () => respawns++;
            Frames(3, 0.02f);
            Send(pMessage.Type.SUICIDE_ACTION, m => { });
            UICamera.Click(Part(dieWindow, "Window/PositiveButton"));
            Assert.Equal(1, respawns);
        }

        [Fact]
        public void TheHUDsMenuButtonLeavesTheMap()
        {
            // The HUD lives under the shared UI root at Game/HUD.
            Transform hud = _kernel.Get<IUIRootInheritor>().Transform.Find("Game/HUD");
            // Earlier sessions' HUDs share the root; this session's is the last one added.
            Transform topButtons = hud.Cast<Transform>().Last(x => x.name == "TutorialTopButtons");

            // The menu button alone must leave: the state goes to MainMenu and no chunks remain.
            UICamera.Click(topButtons.Find("MenuButtons/MenuButton").gameObject);

            Assert.Equal(GameState.MainMenu, _actions.GameState);
            Assert.Empty(_kernel.Get<IMap>().Chunks);
        }

        [Fact]
        public void MoveIntoASpawnChunkIsRolledBack()
        {
            // A move inside chunk (0, 0) at local (5, 51, 5) is accepted. The player is then
            // placed at world (5, 51, 37), which is local (5, 51, 5) of chunk (0, 2).
            Send(pMessage.Type.PLAYER_MOVE_ACTION, m => m.player_move_action = new pPlayerMoveAction { player_position = Position(0, 0, 5) });
            _player.Position = new Vector3(5, 51, 37);

            Send(pMessage.Type.PLAYER_MOVE_ACTION, m => m.player_move_action = new pPlayerMoveAction { player_position = Position(0, 2, 5) });

            // The move into chunk (0, 2) is rejected, and the player goes back to the last
            // accepted position in chunk (0, 0).
            Assert.Equal(new Vector3i(5, 51, 5), _player.Position3I);
        }

        private static GameObject Part(IViewController controller, string path)
        {
            return controller.View.Obj.Transform.Find(path).GameObject;
        }

        private static pMapPosition Position(int chunkX, int chunkZ, float local)
        {
            // Height is always 51, and the local x and z take the same value.
            return new pMapPosition { chunk_position = new pChunkPosition { x = chunkX, z = chunkZ }, x = local, y = 51, z = local };
        }

        private ITileEntity Open(int chunkX, int chunkZ)
        {
            // The target is always block (8, 51, 8) of the given chunk. The returned value is
            // whatever tile entity the event service holds once the action is handled.
            Send(pMessage.Type.OPEN_BLOCK_ENTITY_ACTION, m => m.open_block_entity_action = new pOpenBlockEntityAction
            {
                chunk_position = new pChunkPosition { x = chunkX, z = chunkZ }, block_index = TDLBlockParser.PackPos(new Vector3i(8, 51, 8))
            });
            return ((ProcessEventService)_kernel.Get<IProcessEventService>()).OpenedTileEntity;
        }

        private void Move(int source, int target, int itemType, int count, bool toPlayer)
        {
            // toPlayer picks the direction: false moves from the player's inventory into the open
            // tile entity, and true moves from the tile entity back.
            Send(pMessage.Type.MOVE_INVENTORY_ITEM_ACTION, m => m.move_inventory_item_action = new pMoveInventoryItemAction
            {
                source_slot = source, target_slot = target, item_type = itemType, count = count, to_player_inventory = toPlayer
            });
        }

        private void Send(pMessage.Type type, Action<pMessage> fill)
        {
            // The assertions right after each Send expect its effects to be in place already.
            _actions.SendAction(new ClientAction(type, fill));
        }

        private void Frames(int count, float seconds)
        {
            // Each frame advances time first, then runs the update handlers, then the queued
            // tasks.
            for (int i = 0; i < count; i++)
            {
                Time.Advance(seconds);
                ((UnityEventService)_kernel.Get<IUnityEventService>()).OnUpdate();
                ((ThreadController)_kernel.Get<IThreadController>()).RunTasks();
            }
        }

        /// <summary>
        /// An action as the client's own code sends it while on the map.
        /// </summary>
        private class ClientAction : ProtoAction
        {
            private readonly pMessage.Type _type;

            public ClientAction(pMessage.Type type, Action<pMessage> fill)
            {
                _type = type;
                // The message is filled here, before SendAction sees the action.
                fill(Msg);
            }

            public override pMessage.Type ProtoActionType
            {
                get { return _type; }
            }

            protected override ProtoBuf.IExtensible ProtoMessage
            {
                get { return null; }
            }

            public override GameState RequiredGameState
            {
                // Each test action requires the player to be on the map.
                get { return GameState.OnMap; }
            }
        }
    }
}
