/*
 * Answers player actions locally instead of over a network. The constructor subscribes to the
 * local action service's Sent event. ProcessActionServiceOnSent routes each action by type to a
 * handler, and the handler builds protobuf event messages and passes them to the event service as
 * if they had come back from a server. Chunk bytes are loaded from Unity resources on the main
 * thread. Joining the map or respawning sends chunk data for every position in the look-radius
 * square, using stored bytes where a position has them and a default chunk elsewhere. Handlers
 * share three pieces of state: the open tile entity, the right-clicked hand slot and the last
 * accepted move position. A block entity must therefore be opened before item moves arrive.
 * Release stops pending delayed work before it clears references.
 */
using System;
using System.Collections.Generic;
using Planet.Controller;
using Planet.Controller.Entity;
using Planet.Controller.Inventory;
using Planet.Controller.Map;
using Planet.Controller.Shared.Spinner;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Model.Craft;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Inventory;
using Planet.Model.Map;
using Planet.Model.Map.Block;
using Planet.Model.Map.Item;
using Planet.Model.Network.Protobuf.Elements;
using Planet.Model.Network.Protobuf.Event;
using Planet.Model.Options;
using Planet.Service.EntityPool;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Tools;
using Planet.Tools.Map;
using protocol;
using Vector3 = UnityEngine.Vector3;

namespace Planet.Service.Tutorial {
	public class LocalServer : ILocalServer, Uniject.Interface.IReleasable {
		/// <summary>
		/// Static, so every instance draws from the same counter. OnDropItem and OnPutBlock both
		/// post-increment it to give each item entity they spawn a new id, starting from 0.
		/// </summary>
		protected static long MapEntityId;
		protected readonly IAccount Account;
		protected readonly ICraftRecipesService CraftRecipesService;
		protected readonly IDelayedStartLauncher DelayedStartLauncher;
		protected readonly IFurnaceRecipesService FurnaceRecipesService;
		protected readonly IInventorySurvival InventorySurvival;
		protected readonly IItemStackFactory ItemStackFactory;
		protected readonly IMap Map;
		protected readonly IOptionsService OptionsService;
		protected readonly IPlayerController PlayerController;
		protected readonly IProcessEventService ProcessEventService;
		protected readonly ISpinnerController SpinnerController;
		protected readonly IThreadController ThreadController;
		protected readonly ITileEntityFactory TileEntityFactory;
		protected readonly ITimeController TimeController;
		/// <summary>
		/// Cast from the constructor's action-service argument, and the source of the Sent event.
		/// Release unsubscribes and then sets it to null.
		/// </summary>
		protected ILocalProcessActionService LocalProcessActionService;
		/// <summary>
		/// Set by OnOpenBlockEntity and cleared by OnCloseBlockEntity. OnMoveInventoryItem reads
		/// its Type without a null check, so an entity must be open before any move action is
		/// handled. The delayed furnace work compares it by reference to see whether the same
		/// furnace is still open.
		/// </summary>
		protected ITileEntity ActiveTileEntity;
		/// <summary>
		/// Maps a chunk position to the stored bytes for that chunk. LoadChunks sends any position
		/// found here with is_spawn true and is_rentable false. Dictionary.Add throws on a
		/// duplicate key, so LoadChunkData can fill it only once per instance.
		/// </summary>
		protected Dictionary<Vector2i, byte[]> ChunksData = new Dictionary<Vector2i, byte[]>();
		/// <summary>
		/// Set only by right-click hand actions. OnPutBlock reads it to choose the slot that loses
		/// one item. It is 0 until the first right-click.
		/// </summary>
		protected int CurrentInventorySlot;
		/// <summary>
		/// Bytes sent for every position in the look square that has no entry in ChunksData.
		/// </summary>
		protected byte[] DefaultChunk;
		protected ISurvivalEntityPoolService EntityPoolService;
		/// <summary>
		/// The look radius saved by OnJoinMap before it forces the radius to 3. RestoreLookRadius
		/// puts this value back. It stays 0 if no join has happened.
		/// </summary>
		protected int InitialLoadRadius;
		protected IMapController MapController;
		/// <summary>
		/// The last position whose move was accepted. It is sent as the rollback target when a move
		/// into a spawn chunk is refused, and it is null until the first move is accepted.
		/// </summary>
		protected pMapPosition PrevPos;

		/// <summary>
		/// Stores the collaborators and casts two of them to narrower interfaces. If the supplied
		/// implementations do not support those interfaces, the casts throw InvalidCastException at
		/// construction.
		/// </summary>
		public LocalServer(IProcessActionService tutorialProcessActionService, IProcessEventService processEventService,
			IOptionsService optionsService, IMap map, IEntityPoolService entityPoolService, IInventorySurvival inventorySurvival,
			IPlayerController playerController, IItemStackFactory itemStackFactory, ICraftRecipesService craftRecipesService,
			ITileEntityFactory tileEntityFactory, IThreadController threadController, ITimeController timeController,
			IDelayedStartLauncher delayedStartLauncher, IFurnaceRecipesService furnaceRecipesService,
			ISpinnerController spinnerController, IMapController mapController, ITutorialService tutorialService,
			IAccount account) {
			ProcessEventService = processEventService;
			OptionsService = optionsService;
			Map = map;
			InventorySurvival = inventorySurvival;
			PlayerController = playerController;
			ItemStackFactory = itemStackFactory;
			CraftRecipesService = craftRecipesService;
			TileEntityFactory = tileEntityFactory;
			ThreadController = threadController;
			TimeController = timeController;
			DelayedStartLauncher = delayedStartLauncher;
			FurnaceRecipesService = furnaceRecipesService;
			SpinnerController = spinnerController;
			MapController = mapController;
			Account = account;
			EntityPoolService = (ISurvivalEntityPoolService)entityPoolService;
			LocalProcessActionService = (ILocalProcessActionService)tutorialProcessActionService;
			// Every action sent through the local service now runs synchronously through
			// ProcessActionServiceOnSent. Release removes this handler.
			LocalProcessActionService.Sent += ProcessActionServiceOnSent;
			// Resource loading is queued to the main thread, not run here, because Unity's
			// Resources API must be called from the main thread. Until that task runs, ChunksData
			// and DefaultChunk are empty.
			ThreadController.AddTaskToMainThread(LoadChunkData);
		}

		/// <summary>
		/// Raised by the private OnRespawn after the reset player info has been sent. It is raised
		/// before the current item is initialized and before chunks are reloaded.
		/// </summary>
		public event Action Respawn;
		public int TaskToRestart { get; set; }

		/// <summary>
		/// Sets the options radius back to the value captured on join. Unlike OnJoinMap, it does
		/// not call MapController.SetLookRadius.
		/// </summary>
		public void RestoreLookRadius() {
			OptionsService.SetChunkletLookRadius(InitialLoadRadius);
		}

		/// <summary>
		/// Pending delayed actions are stopped first. Chunk sends and furnace results that are
		/// still waiting would otherwise run after the fields below are set to null. Once
		/// ChunksData and DefaultChunk no longer hold the loaded TextAsset bytes,
		/// UnloadUnusedAssets can free those assets. Returning null reports no further releasables.
		/// </summary>
		public virtual IList<Uniject.Interface.IReleasable> Release() {
			DelayedStartLauncher.StopAll();
			LocalProcessActionService.Sent -= ProcessActionServiceOnSent;
			LocalProcessActionService = null;
			EntityPoolService = null;
			MapController = null;
			ChunksData = null;
			DefaultChunk = null;
			UnityEngine.Resources.UnloadUnusedAssets();
			return null;
		}

		/// <summary>
		/// Routes one action to its handler by message type. Chunk-group, standing, teleport,
		/// player-animation and mechanism actions are accepted and ignored. A type with no case
		/// throws ArgumentOutOfRangeException, with the type name as the parameter name.
		/// </summary>
		protected virtual void ProcessActionServiceOnSent(ProtoAction protoAction) {
			switch (protoAction.ProtoActionType) {
				case pMessage.Type.CHUNK_LIST_ACTION:
					OnSubscribeChunks(protoAction);
					break;
				case pMessage.Type.CHUNK_GROUP_ACTION:
					break;
				case pMessage.Type.CUSTOM_AUTHORIZE_ACTION:
					OnLogin(protoAction);
					break;
				case pMessage.Type.PROTOCOL_SETUP_ACTION:
					OnSetupProtocol(protoAction);
					break;
				case pMessage.Type.JOIN_MAP_ACTION:
					OnJoinMap(protoAction);
					break;
				case pMessage.Type.UNSUBSCRIBE_CHUNKS_ACTION:
					OnUnsubscribeChunks(protoAction);
					break;
				case pMessage.Type.LEAVE_MAP_ACTION:
					OnLeaveMap(protoAction);
					break;
				case pMessage.Type.HAND_ACTION:
					OnHand(protoAction);
					break;
				case pMessage.Type.PING_ACTION:
					OnPing();
					break;
				case pMessage.Type.RPC_ACTION:
					throw new NotImplementedException();
				case pMessage.Type.SERIALIZED_ACTION:
					throw new NotImplementedException();
				case pMessage.Type.ADVANCEMENT_ACTION:
					throw new NotImplementedException();
				case pMessage.Type.STATISTICS_ACTION:
					throw new NotImplementedException();
				case pMessage.Type.CHUNK_CACHED_ACTION:
					throw new NotImplementedException();
				case pMessage.Type.TABLIST_ACTION:
					throw new NotImplementedException();
				case pMessage.Type.ENTITY_DAMAGED_ACTION:
					throw new NotImplementedException();
				case pMessage.Type.OPEN_BLOCK_ENTITY_ACTION:
					OnOpenBlockEntity(protoAction);
					break;
				case pMessage.Type.CLOSE_BLOCK_ENTITY_ACTION:
					OnCloseBlockEntity(protoAction);
					break;
				case pMessage.Type.MOVE_INVENTORY_ITEM_ACTION:
					OnMoveInventoryItem(protoAction);
					break;
				case pMessage.Type.PICK_ITEM_ACTION:
					OnPickItem(protoAction);
					break;
				case pMessage.Type.DROP_ITEM_ACTION:
					OnDropItem(protoAction);
					break;
				case pMessage.Type.CRAFT_ITEM_ACTION:
					OnCraftItem(protoAction);
					break;
				case pMessage.Type.CONFIRM_TRANSACTION_ACTION:
					throw new NotImplementedException();
				case pMessage.Type.LOCATION_CHANGE_ACTION:
					throw new NotImplementedException();
				case pMessage.Type.RESPAWN_ACTION:
					OnRespawn(protoAction);
					break;
				case pMessage.Type.FALL_DOWN_ACTION:
					OnFallDown(protoAction);
					break;
				case pMessage.Type.ATTACK_DEFENSE_ACTION:
					throw new NotImplementedException();
				case pMessage.Type.STANDING_ACTION:
					break;
				case pMessage.Type.TELEPORT_ACTION:
					break;
				case pMessage.Type.CHAT_ACTION:
					OnChat(protoAction);
					break;
				case pMessage.Type.PLAYER_ANIMATION_ACTION:
					break;
				case pMessage.Type.PLAYER_MOVE_ACTION:
					OnPlayerMove(protoAction);
					break;
				case pMessage.Type.MECHANISM_ACTION:
					break;
				case pMessage.Type.PUT_BLOCK_ACTION:
					OnPutBlock(protoAction);
					break;
				case pMessage.Type.SUICIDE_ACTION:
					OnSuicide(protoAction);
					break;
				default:
					throw new ArgumentOutOfRangeException(protoAction.ProtoActionType.ToString());
			}
		}

		/// <summary>
		/// Fills 40 entries, one for each position in the 7 by 7 square from -3 to 3 that lies
		/// outside the inner 3 by 3 around (0,0). With a look radius of 3, LoadChunks covers 49
		/// positions: these 40 use their own bytes and the 9 inner ones use DefaultChunk.
		/// </summary>
		protected virtual void LoadChunkData() {
			// Resources.Load returns null for a missing asset, and reading .bytes from null
			// throws. A missing asset therefore stops the loading at that line, and no later
			// entries are added.
			DefaultChunk = UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk").bytes;
			ChunksData.Add(new Vector2i(0, 2), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk02").bytes);
			ChunksData.Add(new Vector2i(0, 3), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk03").bytes);
			ChunksData.Add(new Vector2i(0, -2), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk0_2").bytes);
			ChunksData.Add(new Vector2i(0, -3), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk0_3").bytes);
			ChunksData.Add(new Vector2i(1, 2), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk12").bytes);
			ChunksData.Add(new Vector2i(1, 3), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk13").bytes);
			ChunksData.Add(new Vector2i(1, -2), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk1_2").bytes);
			ChunksData.Add(new Vector2i(1, -3), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk1_3").bytes);
			ChunksData.Add(new Vector2i(2, 0), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk20").bytes);
			ChunksData.Add(new Vector2i(2, 1), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk21").bytes);
			ChunksData.Add(new Vector2i(2, 2), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk22").bytes);
			ChunksData.Add(new Vector2i(2, 3), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk23").bytes);
			ChunksData.Add(new Vector2i(2, -1), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk2_1").bytes);
			ChunksData.Add(new Vector2i(2, -2), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk2_2").bytes);
			ChunksData.Add(new Vector2i(2, -3), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk2_3").bytes);
			ChunksData.Add(new Vector2i(3, 0), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk30").bytes);
			ChunksData.Add(new Vector2i(3, 1), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk31").bytes);
			ChunksData.Add(new Vector2i(3, 2), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk32").bytes);
			ChunksData.Add(new Vector2i(3, 3), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk33").bytes);
			ChunksData.Add(new Vector2i(3, -1), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk3_1").bytes);
			ChunksData.Add(new Vector2i(3, -2), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk3_2").bytes);
			ChunksData.Add(new Vector2i(3, -3), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk3_3").bytes);
			ChunksData.Add(new Vector2i(-1, 2), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_12").bytes);
			ChunksData.Add(new Vector2i(-1, 3), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_13").bytes);
			ChunksData.Add(new Vector2i(-1, -2), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_1_2").bytes);
			ChunksData.Add(new Vector2i(-1, -3), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_1_3").bytes);
			ChunksData.Add(new Vector2i(-2, 0), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_20").bytes);
			ChunksData.Add(new Vector2i(-2, 1), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_21").bytes);
			ChunksData.Add(new Vector2i(-2, 2), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_22").bytes);
			ChunksData.Add(new Vector2i(-2, 3), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_23").bytes);
			ChunksData.Add(new Vector2i(-2, -1), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_2_1").bytes);
			ChunksData.Add(new Vector2i(-2, -2), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_2_2").bytes);
			ChunksData.Add(new Vector2i(-2, -3), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_2_3").bytes);
			ChunksData.Add(new Vector2i(-3, 0), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_30").bytes);
			ChunksData.Add(new Vector2i(-3, 1), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_31").bytes);
			ChunksData.Add(new Vector2i(-3, 2), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_32").bytes);
			ChunksData.Add(new Vector2i(-3, 3), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_33").bytes);
			ChunksData.Add(new Vector2i(-3, -1), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_3_1").bytes);
			ChunksData.Add(new Vector2i(-3, -2), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_3_2").bytes);
			ChunksData.Add(new Vector2i(-3, -3), UnityEngine.Resources.Load<UnityEngine.TextAsset>("Tutorial/chunk_3_3").bytes);
		}

		/// <summary>
		/// Queued at normal priority as a ChunkData task. It reads the look radius when the task
		/// runs, not when it is queued, so callers set the radius first. The square is centred on
		/// chunk (0,0), not on the player.
		/// </summary>
		protected virtual void LoadChunks(bool withDelay = false) {
			ThreadController.AddTask(() => {
					int lookRadius = OptionsService.Options.ChunkletLookRadius;

					// All chunks in the square are marked not ready before any data is queued. No
					// chunk then looks ready while its new data is still waiting behind the
					// delayed sends.
					for (int x = -lookRadius; x <= lookRadius; x++) {
						for (int z = -lookRadius; z <= lookRadius; z++) {
							Vector2i chunkPosition = new Vector2i(x, z);
							Map.GetChunk(chunkPosition).IsReady = false;
						}
					}

					// Example: with radius 3, x and z run from -3 to 3 in turn, giving 49
					// positions and 49 delayed sends.
					for (int x = -lookRadius; x <= lookRadius; x++) {
						for (int z = -lookRadius; z <= lookRadius; z++) {
							byte[] chunk;
							// These copies give the lambdas below values from this iteration only.
							// A for-loop variable is shared across iterations, so capturing x and
							// z directly would let every lambda see the values left when the loop
							// ended.
							int x1 = x;
							int z1 = z;
							bool spawn = false;
							Vector2i chunkPosition = new Vector2i(x, z);
							// A position found in the table is sent as spawn and non-rentable.
							// Every other position gets DefaultChunk, is not spawn, and is
							// rentable.
							if (ChunksData.ContainsKey(chunkPosition)) {
								spawn = true;
								chunk = ChunksData[chunkPosition];
							}
							else {
								chunk = DefaultChunk;
							}


							// Each send first waits in the delayed launcher (20 when withDelay is
							// true, as on respawn, otherwise 1). It is then queued again as a
							// high-priority ChunkData task.
							DelayedStartLauncher.PerformAction(() => {
								ThreadController.AddTask(() => {
										pChunkDataEvent chunkDataEvent = new pChunkDataEvent {
											changes_ttl = 0,
											chunk_position = new pChunkPosition {x = x1, z = z1},
											is_spawn = spawn,
											packed_tdls = chunk,
											is_rentable = !spawn
										};
										// changes_ttl is 0, and the event is keyed by this
										// iteration's own chunkPosition.
										ProcessEventService.ProcessChunkDataEvent(chunkPosition, chunkDataEvent);
									}, Priority.High, TaskType.ChunkData
									, false);
							}, withDelay ? 20 : 1, false);
						}
					}
				},
				Priority.Normal, TaskType.ChunkData);
		}

		/// <summary>
		/// Sends the message straight back as a chat event from the local player's own id, with the
		/// current locale prefix added.
		/// </summary>
		protected virtual void OnChat(ProtoAction protoAction) {
			pChatAction chatAction = protoAction.Msg.chat_action;
			ProcessEventService.ProcessProtoChatEvent(Account.PlayerId, chatAction.message, Planet.Tools.Tools.GetLocalePrefix());
		}

		/// <summary>
		/// The closed event goes out first, and then the open tile entity is cleared. Later move
		/// actions need a new open before they can run.
		/// </summary>
		protected virtual void OnCloseBlockEntity(ProtoAction protoAction) {
			ProcessEventService.ProcessEntityClosedEvent();
			ActiveTileEntity = null;
		}

		/// <summary>
		/// Recipe components are removed from the inventory, and then the player is sent a full
		/// main-inventory snapshot followed by the slot that receives the result. The inventory
		/// controller is cast to TutorialInventoryController for the removal, which throws if
		/// another controller type is in use. Each removal receives a clone of the component rather
		/// than the recipe's own stack.
		/// </summary>
		protected virtual void OnCraftItem(ProtoAction protoAction) {
			pCraftItemAction craftItemAction = protoAction.Msg.craft_item_action;
			IRecipe recipe = CraftRecipesService.GetRecipeById(craftItemAction.recipe_id);
			for (int i = 0; i < recipe.Components.Length; i++) {
				((TutorialInventoryController)PlayerController.InventoryController).RemoveItemStackFromInventory(
					recipe.Components[i].Clone());
			}

			// The snapshot is built after the removals, so it shows the reduced inventory. Each
			// empty slot is written as type 0, metadata 0 and size 0, and each index matches its
			// position in MainInventory.
			List<int> indexes = new List<int>();
			List<pItemStack> itemStacks = new List<pItemStack>();
			ItemStack[] inventories = PlayerController.InventoryController.Inventory.MainInventory;
			for (int i = 0; i < inventories.Length; i++) {
				indexes.Add(i);
				itemStacks.Add(new pItemStack {
					item = new pItem {
						type = inventories[i] != null ? inventories[i].Item.Id : 0,
						metadata = inventories[i] != null ? inventories[i].ItemDamage : 0
					},
					size = inventories[i] != null ? inventories[i].StackSize : 0
				});
			}

			ProcessEventService.ProcessInventoryUpdatedEvent(indexes, itemStacks, false);
			// The result goes to the first slot the controller finds for it. Its size is that
			// slot's current count plus the recipe output: a slot holding 3 with an output of 4 is
			// sent as 7, and an empty slot would be sent as 4.
			int stackIndex = PlayerController.InventoryController.FirstAvailableStackIndex(recipe.CraftingResult);
			ProcessEventService.ProcessInventoryUpdatedEvent(new List<int> { stackIndex }, new List<pItemStack>() {
				new pItemStack {
					item = new pItem() {
						type = recipe.CraftingResult.Item.Id,
						metadata = recipe.CraftingResult.ItemDamage
					},
					size = (InventorySurvival[stackIndex] != null
						? InventorySurvival[stackIndex].StackSize
						: 0) + recipe.CraftingResult.StackSize
				}
			}, false);
			ProcessEventService.ProcessCraftingSucceededEvent();
			// Selects the result's slot as the hand slot, so the crafted item ends up in hand.
			ProcessEventService.ProcessUpdatePlayerInfoEvent(new pPlayerInfo {hand_slot = stackIndex});
		}

		/// <summary>
		/// A dropped item spawns half a unit above the player. Its id is taken from the shared
		/// static counter, so ids keep rising across instances. The slot keeps what is left of
		/// its stack, and is cleared once nothing is left.
		/// </summary>
		protected virtual void OnDropItem(ProtoAction protoAction) {
			pDropItemAction dropItemAction = protoAction.Msg.drop_item_action;
			pMapEntityUpdatedEvent p = new pMapEntityUpdatedEvent {
				source_entity_id = Account.PlayerId,
				entity = new pMapEntity {
					position = new pMapPosition {
						chunk_position = new pChunkPosition {
							x = Chunk.ToChunkPosition(PlayerController.Position3I).X,
							z = Chunk.ToChunkPosition(PlayerController.Position3I).Z
						},
						x = Chunk.ToLocalPosition(PlayerController.Position + new Vector3(0, 0.5f, 0)).x,
						y = Chunk.ToLocalPosition(PlayerController.Position + new Vector3(0, 0.5f, 0)).y,
						z = Chunk.ToLocalPosition(PlayerController.Position + new Vector3(0, 0.5f, 0)).z
					},
					item_entity = new pItemEntity {
						item_stack = new pItemStack {
							item = new pItem {
								type = InventorySurvival[dropItemAction.slot].Item.Id,
								metadata = InventorySurvival[dropItemAction.slot].ItemDamage
							},
							size = dropItemAction.count
						}
					},
					entity_id = MapEntityId++
				}
			};
			ProcessEventService.ProcessMapEntityUpdatedEvent(p);
			// The remainder is computed from the slot as it is before any update. Holding 5 and
			// dropping 2 sends size 3 with the item kept. Dropping all 5 gives 0, so the slot is
			// sent with type 0.
			int stackSize = InventorySurvival[dropItemAction.slot].StackSize - dropItemAction.count;
			ProcessEventService.ProcessInventoryUpdatedEvent(new List<int> {dropItemAction.slot}, new List<pItemStack> {
				new pItemStack {
					item = new pItem {
						type = stackSize > 0 ? InventorySurvival[dropItemAction.slot].Item.Id : 0,
						metadata = stackSize > 0 ? InventorySurvival[dropItemAction.slot].ItemDamage : 0
					},
					size = stackSize > 0 ? stackSize : 0
				}
			}, false);
		}

		/// <summary>
		/// Subtracts the fall height, truncated to an int, from health: 20 with a fall of 4.7
		/// leaves 16. The damaged event carries 0 as its amount and flags death only once health is
		/// 0 or below. The player info update then sends the new health value.
		/// </summary>
		protected virtual void OnFallDown(ProtoAction protoAction) {
			pFallDownAction fallDownAction = protoAction.Msg.fall_down_action;
			PlayerController.Health -= (int)fallDownAction.fall_height;
			ProcessEventService.ProcessEntityDamagedEvent(PlayerController.Id, 0, PlayerController.Health <= 0,
				pDamageType.FALL_DAMAGE);
			ProcessEventService.ProcessUpdatePlayerInfoEvent(new pPlayerInfo {
				health = PlayerController.Health
			});
		}

		/// <summary>
		/// Only right-click gestures change CurrentInventorySlot. The slot the action carries is
		/// kept for OnPutBlock, and every other gesture is ignored.
		/// </summary>
		protected virtual void OnHand(ProtoAction protoAction) {
			pHandAction action = protoAction.Msg.hand_action;
			if (action.gesture == HandGesture.RIGHT_CLICK) {
				CurrentInventorySlot = action.item_slot;
			}
		}

		/// <summary>
		/// The current radius is captured before both the options and the map controller are forced
		/// to 3. Calling RestoreLookRadius later brings back the player's own setting.
		/// </summary>
		protected virtual void OnJoinMap(ProtoAction protoAction) {
			InitialLoadRadius = OptionsService.Options.ChunkletLookRadius;
			OptionsService.SetChunkletLookRadius(3);
			MapController.SetLookRadius(3);

			// The player joins at chunk (0,0), local position (0,51,0), with health 20, food 20,
			// an empty inventory and hand slot 0.
			pMapPosition position = new pMapPosition {
				chunk_position = new pChunkPosition {x = 0, z = 0},
				x = 0,
				y = 51,
				z = 0
			};
			ProcessEventService.ProcessJoinMapSucceeded(new pPlayerInfo {
				hand_slot = 0,
				health = 20,
				food_points = 20,
				inventory = new pInventory(),
				position = position
			}, 0);

			// Called after the radius is set, because LoadChunks reads the option when its task
			// runs.
			LoadChunks();
		}

		protected virtual void OnLeaveMap(ProtoAction protoAction) {
			RestoreLookRadius();
			ProcessEventService.ProcessMapLeftEvent();
		}

		protected virtual void OnLogin(ProtoAction protoAction) {
		}

		/// <summary>
		/// Handles moves between the player inventory and the open chest or furnace. When
		/// to_player_inventory is false, source_slot indexes the player inventory. When it is true,
		/// source_slot indexes the container. Every update that touches a container slot passes
		/// true as its last argument, and every update that touches a player slot passes false.
		/// </summary>
		protected virtual void OnMoveInventoryItem(ProtoAction protoAction) {
			pMoveInventoryItemAction moveInventoryItem = protoAction.Msg.move_inventory_item_action;
			if (ActiveTileEntity.Type == TileEntityType.Chest) {
				IChestTileEntity chest = (IChestTileEntity)ActiveTileEntity;
				if (!moveInventoryItem.to_player_inventory) {
					// This is what stays in the player slot: moving 3 out of 10 leaves 7, and
					// moving all 10 clears the slot to type 0.
					int count = InventorySurvival[moveInventoryItem.source_slot].StackSize - moveInventoryItem.count;
					ProcessEventService.ProcessInventoryUpdatedEvent(new List<int> { moveInventoryItem.source_slot }, new List<pItemStack> {
						new pItemStack {
							item = new pItem {
								type = count > 0 ? moveInventoryItem.item_type : 0,
								metadata = count > 0 ? InventorySurvival[moveInventoryItem.source_slot].ItemDamage : 0
							},
							size = count > 0 ? count : 0
						}
					}, false);
					// Picks the first of the 27 chest slots that is either empty or already holds
					// the same item id and damage, whichever comes first. If no slot qualifies,
					// chestIndex stays 0.
					int chestIndex = 0;
					for (int i = 0; i < 27; i++) {
						if (chest[i] == null) {
							chestIndex = i;
							break;
						}
						else if (chest[i].Item.Id == moveInventoryItem.item_type &&
						         chest[i].ItemDamage == (InventorySurvival[moveInventoryItem.source_slot] != null
							         ? InventorySurvival[moveInventoryItem.source_slot].ItemDamage
							         : 0)) {
							chestIndex = i;
							break;
						}
					}

					// The chest slot's new size is its current count plus the moved count: a
					// matching stack of 5 receiving 3 becomes 8.
					ProcessEventService.ProcessInventoryUpdatedEvent(new List<int> { chestIndex }, new List<pItemStack> {
						new pItemStack {
							item = new pItem {
								type = moveInventoryItem.item_type,
								metadata = InventorySurvival[moveInventoryItem.source_slot] != null
									? InventorySurvival[moveInventoryItem.source_slot].ItemDamage
									: 0
							},
							size = (chest[chestIndex] != null ? chest[chestIndex].StackSize : 0) + moveInventoryItem.count
						}
					}, true);
				}
				else {
					// Moving out of the chest: the target player slot is found from the chest's
					// own stack, and that slot gains count. The chest slot is then reduced by the
					// same count and cleared once nothing is left.
					var chestSource = chest[moveInventoryItem.source_slot];
					int inventoryIndex = PlayerController.InventoryController.FirstAvailableStackIndex(chestSource);
					byte itemStackSize = InventorySurvival[inventoryIndex] != null
						? InventorySurvival[inventoryIndex].StackSize
						: (byte)0;
					ProcessEventService.ProcessInventoryUpdatedEvent(new List<int> { inventoryIndex },
						new List<pItemStack> {
							new pItemStack {
								item = new pItem {
									type = moveInventoryItem.item_type,
									metadata = chestSource.ItemDamage
								},
								size = itemStackSize + moveInventoryItem.count
							}
						}, false);
					int stackSize = chest[moveInventoryItem.source_slot] != null
						? chest[moveInventoryItem.source_slot].StackSize - moveInventoryItem.count
						: 0;
					ProcessEventService.ProcessInventoryUpdatedEvent(new List<int> { moveInventoryItem.source_slot },
						new List<pItemStack> {
							new pItemStack {
								item = new pItem {
									type = stackSize > 0 ? moveInventoryItem.item_type : 0,
									metadata = stackSize > 0 ? chestSource.ItemDamage : 0
								},
								size = stackSize > 0 ? stackSize : 0
							}
						}, true);
				}
			}

			// This is a separate check, not an else, but a tile entity has only one Type, so at
			// most one branch runs. For moves into the furnace, target_slot names the furnace slot
			// that receives the items.
			if (ActiveTileEntity.Type == TileEntityType.Furnace) {
				IFurnaceTileEntity furnaceTileEntity = (IFurnaceTileEntity)ActiveTileEntity;
				if (!moveInventoryItem.to_player_inventory) {
					int stackSize = InventorySurvival[moveInventoryItem.source_slot] != null
						? InventorySurvival[moveInventoryItem.source_slot].StackSize - moveInventoryItem.count
						: 0;
					ProcessEventService.ProcessInventoryUpdatedEvent(new List<int> { moveInventoryItem.source_slot },
						new List<pItemStack> {
							new pItemStack {
								item = new pItem {
									type = stackSize > 0 ? moveInventoryItem.item_type : 0,
									metadata = stackSize > 0
										? InventorySurvival[moveInventoryItem.source_slot].ItemDamage
										: 0
								},
								size = stackSize > 0 ? stackSize : 0
							}
						}, false);
					ProcessEventService.ProcessInventoryUpdatedEvent(new List<int> { moveInventoryItem.target_slot },
						new List<pItemStack> {
							new pItemStack {
								item = new pItem {
									type = moveInventoryItem.item_type,
									metadata = InventorySurvival[moveInventoryItem.source_slot] != null
										? InventorySurvival[moveInventoryItem.source_slot].ItemDamage
										: 0
								},
								size = (furnaceTileEntity[moveInventoryItem.target_slot] != null
									? furnaceTileEntity[moveInventoryItem.target_slot].StackSize
									: 0) + moveInventoryItem.count
							}
						}, true);
				}
				else {
					// Moving out of the furnace mirrors the chest case: the player slot gains
					// count, and the furnace slot loses it.
					var fuelSource = furnaceTileEntity[moveInventoryItem.source_slot];
					int inventoryIndex = PlayerController.InventoryController.FirstAvailableStackIndex(fuelSource);
					byte itemStackSize = InventorySurvival[inventoryIndex] != null
						? InventorySurvival[inventoryIndex].StackSize
						: (byte)0;
					ProcessEventService.ProcessInventoryUpdatedEvent(new List<int> { inventoryIndex },
						new List<pItemStack> {
							new pItemStack {
								item = new pItem {
									type = moveInventoryItem.item_type,
									metadata = fuelSource.ItemDamage
								},
								size = itemStackSize + moveInventoryItem.count
							}
						}, false);
					int stackSize = furnaceTileEntity[moveInventoryItem.source_slot] != null
						? furnaceTileEntity[moveInventoryItem.source_slot].StackSize - moveInventoryItem.count
						: 0;
					ProcessEventService.ProcessInventoryUpdatedEvent(new List<int> { moveInventoryItem.source_slot },
						new List<pItemStack> {
							new pItemStack {
								item = new pItem {
									type = stackSize > 0 ? moveInventoryItem.item_type : 0,
									metadata = stackSize > 0 ? fuelSource.ItemDamage : 0
								},
								size = stackSize > 0 ? stackSize : 0
							}
						}, true);
				}

				// Smelting starts only when slots 0 and 1 both hold something. Slot 2 is included
				// in the snapshots when present. The check reads the furnace after the slot
				// updates above have been sent.
				if (furnaceTileEntity[0] != null &&
				    furnaceTileEntity[1] != null) {
					List<pItemStack> pItemStacks = new List<pItemStack>();
					for (int i = 0; i < 3; i++) {
						pItemStacks.Add(furnaceTileEntity[i] != null
							? new pItemStack {
								item = new pItem {
									type = furnaceTileEntity[i].Item.Id,
									metadata = furnaceTileEntity[i].ItemDamage
								},
								size = furnaceTileEntity[i].StackSize
							}
							: new pItemStack());
					}

					pInventory inventory = new pInventory();
					inventory.item_stacks.AddRange(pItemStacks);
					// Both processes are marked active from the current tick to 200 ticks later.
					// The snapshot holds the furnace's three slots, with empty ones as default
					// stacks.
					ProcessEventService.ProcessBlockEntityUpdatedEvent(new pBlockEntity {
						block_index = TDLBlockParser.PackPos(ActiveTileEntity.BlockPosition),
						chunk_position = new pChunkPosition {
							x = ActiveTileEntity.ChunkPosition.X,
							z = ActiveTileEntity.ChunkPosition.Z
						},
						type = pBlockEntityType.PROTO_FURNACE,
						furnace = new pFurnace {
							fuel_burning_process = new pProcess {
								is_active = true,
								start_time = TimeController.Ticks,
								end_time = TimeController.Ticks + 200
							},
							item_burning_process = new pProcess {
								is_active = true,
								start_time = TimeController.Ticks,
								end_time = TimeController.Ticks + 200
							}
						},
						inventory = inventory
					});
					// One item from slot 1 is consumed straight away. A stack of 3 becomes 2, and
					// a single item clears the slot to type 0.
					int stackSize = furnaceTileEntity[1] != null
						? furnaceTileEntity[1].StackSize - 1
						: 0;
					ProcessEventService.ProcessInventoryUpdatedEvent(new List<int> { 1 }, new List<pItemStack> {
						new pItemStack {
							item = new pItem {
								type = stackSize > 0 ? furnaceTileEntity[1].Item.Id : 0,
								metadata = stackSize > 0 ? furnaceTileEntity[1].ItemDamage : 0
							},
							size = stackSize > 0 ? stackSize : 0
						}
					}, true);

					// The smelt result is sent after a delay, once per move that finds both
					// furnace slots 0 and 1 filled. Output slot 2 grows by one (empty gives 1, a
					// stack of 4 gives 5), input slot 0 drops by one, and a final block-entity
					// update marks both processes inactive. The furnace is read when the delay
					// ends, not when the move happened. The slot updates go only while this
					// furnace is still the open one; the final update names the furnace's block.
					DelayedStartLauncher.PerformAction(() => {
						ItemStack smeltingResult =
							FurnaceRecipesService.GetSmeltingResult(furnaceTileEntity[0]);
						int resultStackSize = furnaceTileEntity[2] != null
							? furnaceTileEntity[2].StackSize + 1
							: 1;
						if (ActiveTileEntity == furnaceTileEntity) {
							ProcessEventService.ProcessInventoryUpdatedEvent(
								new List<int> { 2 }, new List<pItemStack> {
									new pItemStack {
										item = new pItem {
											type = smeltingResult.Item.Id,
											metadata = smeltingResult.ItemDamage
										},
										size = resultStackSize
									}
								}, true);
							// An input stack of 1 gives 0, so slot 0 is sent back as type 0 with
							// size 0.
							int itemStackSize = furnaceTileEntity[0].StackSize - 1;
							ProcessEventService.ProcessInventoryUpdatedEvent(new List<int> { 0 },
								new List<pItemStack> {
									new pItemStack {
										item = new pItem {
											type = itemStackSize > 0 ? furnaceTileEntity[0].Item.Id : 0,
											metadata = itemStackSize > 0
												? furnaceTileEntity[0].ItemDamage
												: 0
										},
										size = itemStackSize > 0 ? itemStackSize : 0
									}
								}, true);
						}
						List<pItemStack> pItemStacks = new List<pItemStack>();
						for (int i = 0; i < 3; i++) {
							pItemStacks.Add(furnaceTileEntity[i] != null
								? new pItemStack {
									item = new pItem {
										type = furnaceTileEntity[i].Item.Id,
										metadata = furnaceTileEntity[i].ItemDamage
									},
									size = furnaceTileEntity[i].StackSize
								}
								: new pItemStack());
						}

						pInventory inventory = new pInventory();
						inventory.item_stacks.AddRange(pItemStacks);
						ProcessEventService.ProcessBlockEntityUpdatedEvent(new pBlockEntity {
							block_index = TDLBlockParser.PackPos(furnaceTileEntity.BlockPosition),
							chunk_position = new pChunkPosition {
								x = furnaceTileEntity.ChunkPosition.X,
								z = furnaceTileEntity.ChunkPosition.Z
							},
							type = pBlockEntityType.PROTO_FURNACE,
							furnace = new pFurnace {
								fuel_burning_process = new pProcess {
									is_active = false
								},
								item_burning_process = new pProcess {
									is_active = false
								}
							},
							inventory = inventory
						});
					}, 10000, true);
				}
			}
		}

		/// <summary>
		/// Opens a fresh, empty container. Nothing in the shown code carries contents over from an
		/// earlier open, so reopening a block starts with empty slots. If the chunk is not on the
		/// map, the action is dropped and nothing is sent.
		/// </summary>
		protected virtual void OnOpenBlockEntity(ProtoAction protoAction) {
			pOpenBlockEntityAction openBlockEntityAction = protoAction.Msg.open_block_entity_action;
			Vector2i chunkPosition = new Vector2i(openBlockEntityAction.chunk_position.x,
				openBlockEntityAction.chunk_position.z);
			if (!Map.IsChunkPresent(chunkPosition)) {
				return;
			}

			Vector3i blockPosition =
				Chunk.ToWorldPosition(chunkPosition, TDLBlockParser.ExtractPosition(openBlockEntityAction.block_index));
			BlockData blockData = Map.GetBlockData(blockPosition);

			List<pItemStack> pItemStacks = new List<pItemStack>();
			// Block id 54 gets 27 empty slots and the chest type. Ids 61 and 62 get 3 slots. Every
			// id other than 54 is typed as a furnace, so any other id opens as a furnace with no
			// slots.
			if (blockData.Id == 54) {
				for (int i = 0; i < 27; i++) {
					pItemStacks.Add(new pItemStack());
				}
			}

			if (blockData.Id == 61 || blockData.Id == 62) {
				for (int i = 0; i < 3; i++) {
					pItemStacks.Add(new pItemStack());
				}
			}

			pInventory inventory = new pInventory();
			inventory.item_stacks.AddRange(pItemStacks);
			pBlockEntity blockEntity = new pBlockEntity {
				block_index = openBlockEntityAction.block_index,
				type = blockData.Id == 54 ? pBlockEntityType.PROTO_CHEST : pBlockEntityType.PROTO_FURNACE,
				chunk_position = openBlockEntityAction.chunk_position,
				inventory = inventory
			};
			ProcessEventService.ProcessBlockEntityOpenedEvent(blockEntity);
			// The tile entity is built from the same message that was sent as opened, so the local
			// tile entity matches what the player was told.
			ITileEntity tileEntity = TileEntityFactory.CreateTileEntity(blockEntity.type);
			tileEntity.Initialize(blockEntity);
			ActiveTileEntity = tileEntity;
		}

		/// <summary>
		/// Adds a pooled dropped item to the first slot that fits it, as that slot's current count
		/// plus the item's stack size. The picked-up event is sent even when the entity id is not
		/// in the pool, and then no inventory update comes before it.
		/// </summary>
		protected virtual void OnPickItem(ProtoAction protoAction) {
			pPickItemAction pickItemAction = protoAction.Msg.pick_item_action;
			if (EntityPoolService.DroppableItemsPool.ContainsKey(pickItemAction.entity_id)) {
				ItemStack itemStack = EntityPoolService.DroppableItemsPool[pickItemAction.entity_id].DroppableItem.ItemStack;
				// A new stack with the same id, size and damage is built just to ask the
				// controller which slot fits. The damage value is narrowed to a byte for this
				// call.
				ItemStack playerItemStack = ItemStackFactory.CreateItemStack(itemStack.Item.Id, itemStack.StackSize,
					(byte)itemStack.ItemDamage);
				int stackIndex = PlayerController.InventoryController.FirstAvailableStackIndex(playerItemStack);
				ProcessEventService.ProcessInventoryUpdatedEvent(new List<int> { stackIndex }, new List<pItemStack> {
					new pItemStack {
						item = new pItem {
							type = itemStack.Item.Id,
							metadata = itemStack.ItemDamage
						},
						size = (InventorySurvival[stackIndex] != null
							? InventorySurvival[stackIndex].StackSize
							: 0) + itemStack.StackSize
					}
				}, false);
			}

			ProcessEventService.ProcessItemPickedUpEvent(pickItemAction.entity_id, Account.PlayerId);
		}

		protected virtual void OnPing() {
			ProcessEventService.ProcessPingEvent();
		}

		/// <summary>
		/// Refuses a move into any chunk the map reports as a spawn chunk and sends the player back
		/// to the last accepted position. LoadChunks sends every ChunksData position with is_spawn
		/// set. Any other move is accepted and remembered.
		/// </summary>
		protected virtual void OnPlayerMove(ProtoAction protoAction) {
			pPlayerMoveAction playerMoveAction = protoAction.Msg.player_move_action;
			Vector2i position = new Vector2i(playerMoveAction.player_position.chunk_position.x,
				playerMoveAction.player_position.chunk_position.z);
			if (Map.GetChunk(position).IsSpawnChunk) {
				ProcessEventService.ProcessPlayerMoveFailedEvent(new PlayerMoveFailedEvent(new pMessage {
					player_move_failed_event = new pPlayerMoveFailedEvent {
						error_code = ActionError.MOVE_PLAYER_FAILED_CHUNK_NOT_LOADED,
						rollback_position = PrevPos
					},
					type = pMessage.Type.PLAYER_MOVE_FAILED_EVENT
				}));
			}
			else {
				PrevPos = playerMoveAction.player_position;
			}
		}

		protected virtual void OnPutBlock(ProtoAction protoAction) {
			pPutBlockAction putBlockAction = protoAction.Msg.put_block_action;
			// Block type 0 takes the removal path and spawns a dropped item. Any other type is
			// treated as placing a block from the current hand slot.
			byte type = TDLBlockParser.ExtractType(putBlockAction.block_tdl);
			if (type == 0) {
				Vector2i chunkPosition = new Vector2i(putBlockAction.chunk_position.x, putBlockAction.chunk_position.z);
				if (!Map.IsChunkPresent(chunkPosition)) {
					return;
				}

				Vector3i blockPos =
					Chunk.ToWorldPosition(chunkPosition, TDLBlockParser.ExtractPosition(putBlockAction.block_index));

				// After a delay of 200, the chunklet holding the block is marked as a priority for
				// rebuilding. The launcher is told the delay's true flag, as for the furnace
				// result.
				DelayedStartLauncher.PerformAction(
					() => { Map.GetChunkletData(Chunklet.ToChunkletPosition(blockPos)).SetPriorityDirty(); }, 200, true);

				// The block id is read now, before the delay, and becomes the dropped item's type,
				// with metadata 0 and size 1.
				byte blockId = Map.GetBlockData(blockPos).Id;
				pMapEntityUpdatedEvent p = new pMapEntityUpdatedEvent {
					source_entity_id = Account.PlayerId,
					entity = new pMapEntity {
						position = new pMapPosition {
							chunk_position = new pChunkPosition {
								x = Chunk.ToChunkPosition(blockPos).X,
								z = Chunk.ToChunkPosition(blockPos).Z
							},
							x = Chunk.ToLocalPosition((Vector3)blockPos + new Vector3(0.5f, 0.5f, 0.5f)).x,
							y = Chunk.ToLocalPosition((Vector3)blockPos + new Vector3(0.5f, 0.5f, 0.5f)).y,
							z = Chunk.ToLocalPosition((Vector3)blockPos + new Vector3(0.5f, 0.5f, 0.5f)).z
						},
						item_entity = new pItemEntity {
							item_stack = new pItemStack {
								item = new pItem {
									type = blockId,
									metadata = 0
								},
								size = 1
							}
						},
						entity_id = MapEntityId++
					}
				};
				ProcessEventService.ProcessMapEntityUpdatedEvent(p);
			}
			else {
				// The placing slot loses one item: 4 becomes 3, and a single item clears the slot
				// to type 0. The item type sent is the placed block's type, and metadata is always
				// 0.
				int stackSize = InventorySurvival[CurrentInventorySlot] != null
					? InventorySurvival[CurrentInventorySlot].StackSize - 1
					: 0;
				ProcessEventService.ProcessInventoryUpdatedEvent(new List<int> { CurrentInventorySlot }, new List<pItemStack> {
					new pItemStack {
						item = new pItem {
							type = stackSize > 0 ? type : 0,
							metadata = 0
						},
						size = stackSize > 0 ? stackSize : 0
					}
				}, false);
			}
		}

		/// <summary>
		/// Resets the player to the join spawn with full health, an empty inventory and a hotbar of
		/// 0 to 9, and forces the radius back to 3. InitialLoadRadius is not captured again here,
		/// so RestoreLookRadius still returns the radius saved before the join.
		/// </summary>
		protected virtual void OnRespawn(ProtoAction protoAction) {
			PlayerController.RestoreCameraPosition();
			OptionsService.SetChunkletLookRadius(3);
			ProcessEventService.ProcessUpdatePlayerInfoEvent(new pPlayerInfo {
				hand_slot = 0,
				health = 20,
				in_battle = false,
				inventory = new pInventory(),
				hotbar = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 },
				position = new pMapPosition {
					chunk_position = new pChunkPosition {x = 0, z = 0},
					x = 0,
					y = 51,
					z = 0,
					pitch = 0,
					yaw = 0
				}
			});
			// Subscribers are told after the player info update and before item 0 is selected and
			// the chunks are resent.
			OnRespawn();
			PlayerController.InitializeCurrentItem(0);
			// Chunks are resent with the longer per-chunk delay.
			LoadChunks(true);
		}

		protected virtual void OnSetupProtocol(ProtoAction protoAction) {
		}

		protected virtual void OnSubscribeChunks(ProtoAction protoAction) {
		}

		/// <summary>
		/// Reports the player as killed by suicide damage with an amount of 0. Health is not
		/// changed here.
		/// </summary>
		protected virtual void OnSuicide(ProtoAction protoAction) {
			ProcessEventService.ProcessEntityDamagedEvent(PlayerController.Id, 0, true, pDamageType.SUICIDE);
		}

		protected virtual void OnUnsubscribeChunks(ProtoAction protoAction) {
		}

		/// <summary>
		/// Raises Respawn only when it has subscribers, because invoking a null delegate would
		/// throw.
		/// </summary>
		private void OnRespawn() {
			if (Respawn != null) {
				Respawn();
			}
		}
	}

	/// <summary>
	/// Exposes only the respawn event, the look-radius restore and TaskToRestart. Action handling
	/// is reached through the Sent subscription, not through this interface.
	/// </summary>
	public interface ILocalServer : Uniject.Interface.IReleasable {
		int TaskToRestart { get; set; }

		event Action Respawn;
		void RestoreLookRadius();
	}
}
