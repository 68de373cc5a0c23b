/*
 * Builds a Ninject kernel, registers the program's bindings and drives the one screen or game
 * session named by the Scene field. Unity calls Awake first, which creates the kernel, runs
 * AddBindings and keeps the event service and thread controller; Start then passes Scene to Open,
 * and Update pumps those two singletons every frame. Open resolves the controllers for the chosen
 * name, subscribes console reporters to their events and shows them. The Tutorial, RentChunk and
 * Benchmark cases start a game session through OpenTutorial or OpenBenchmark. Each started session
 * is released the first time the map is left, together with everything its Release returns.
 */
using Planet.Controller.Audio;
using Planet.Controller.Environment;
using Planet.Controller.Game;
using Planet.Controller.Game.DebugPanel;
using Planet.Controller.Game.HUD;
using Planet.Controller.Game.HUD.ChatMessagesWindow;
using Planet.Controller.Game.HUD.FPS;
using Planet.Controller.Game.HUD.MediaShare;
using Planet.Controller.Game.HUD.MicsStats;
using Planet.Controller.Game.HUD.Notifications;
using Planet.Controller.Game.HUD.PositionInfo;
using Planet.Controller.Game.HUD.Stats.ArmorStats;
using Planet.Controller.Game.HUD.Stats.HungerStats;
using Planet.Controller.Game.HUD.Stats.LivesStats;
using Planet.Controller.Game.HUD.Stats.OxygenStats;
using Planet.Controller.Game.HUD.StatusEffects;
using Planet.Controller.Game.HUD.SystemMessagesWindow;
using Planet.Controller.Game.Toolbox;
using Planet.Controller.ProgressBar;
using Planet.Controller.Shared.TopNotification;
using Planet.Model.Atlas;
using Planet.Model.Entity;
using Planet.Service.Audio;
using Planet.Service.Benchmark;
using Planet.Service.CrashWatcher;
using Planet.Service.Facebook;
using Planet.Service.Map;
using Planet.Service.MediaShare;
using Planet.Service.ParticleGenerator;
using Planet.Service.Survival;
using Planet.Service.UserInput;
using Planet.Service.WorldEntity;
using Planet.View.Game.HUD.Controls;
using Planet.View.Game.HUD.FPS;
using Planet.View.Game.HUD.MediaShare;
using Planet.View.Game.HUD.Stats.HungerStats;
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject;
using Planet.Controller;
using Planet.Controller.Account;
using Planet.Controller.Entity;
using Planet.Controller.Game.GameMenu;
using Planet.Controller.Game.HUD.TopButtons;
using Planet.Controller.Game.RentChunk;
using Planet.Controller.Game.Survival;
using Planet.Controller.Inventory;
using Planet.Controller.MainMenu.GameMode;
using Planet.Controller.MainMenu.MapSelect;
using Planet.Controller.Map;
using Planet.Controller.Network;
using Planet.Controller.OwnedRooms;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Shared.Spinner;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Controller.Shared.Windows.MessageWindow;
using Planet.Controller.Shared.Windows.SliderWindow;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.DamageSource;
using Planet.Model.Entity.TileEntity;
using Planet.Model.Inventory;
using Planet.Model.Map;
using Planet.Model.Map.Item;
using Planet.Model.Network.Protobuf;
using Planet.Model.Options;
using Planet.Model.View.OwnedRooms;
using Planet.Service;
using Planet.Service.EntityPool;
using Planet.Service.Friendship;
using Planet.Service.Localization;
using Planet.Service.ModalWindowsService;
using Planet.Service.Network;
using Planet.Service.Options;
using Planet.Service.Store;
using Planet.Service.Tools;
using Planet.Service.Tutorial;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Factory;
using Planet.View.Game.GameMenu;
using Planet.View.Game.HUD.TopButtons;
using Planet.View.Game.Survival;
using Planet.View.MainMenu.GameModeView;
using Planet.View.MainMenu.MapSelect;
using Planet.View.MainMenu.MapSelect.MapSelectItem;
using Planet.View.OwnedRooms;
using Planet.View.RentChunkView;
using Planet.View.Shared.DropDown.DropDownItem;
using Planet.View.Shared.SpinnerView;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.MessageWindow;
using Planet.View.Shared.Windows.SliderWindow;
using Planet.View.UIRootInheritor;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;

namespace Planet
{
    /// <summary>
    /// The script that Unity starts: builds the kernel with the program's bindings, opens what Scene
    /// names, as Unity opens a scene, and runs the per-frame work. What an opened screen reports is
    /// written to the console, one line each.
    /// </summary>
    public class Starter : MonoBehaviour
    {
        /// <summary>
        /// Unity serializes this public field, so it is set on each scene object. Start passes it
        /// to Open, which throws ArgumentException for any value that none of its cases spells
        /// exactly, including null.
        /// </summary>
        public string Scene;

        /// <summary>
        /// Created in Awake and never replaced afterwards; before Awake runs it is null, and so is
        /// Kernel.
        /// </summary>
        private IKernel _kernel;
        /// <summary>
        /// Holds the concrete UnityEventService that Awake casts from the kernel's singleton;
        /// Update calls its OnUpdate every frame.
        /// </summary>
        private UnityEventService _unityEventService;
        /// <summary>
        /// Holds the same singleton that every IThreadController consumer receives, so RunTasks in
        /// Update works on the instance the rest of the program is given.
        /// </summary>
        private ThreadController _threadController;

        /// <summary>
        /// Lets outside code resolve from the same kernel, and so receive the same singletons, that
        /// Starter's screens use.
        /// </summary>
        public IKernel Kernel
        {
            get { return _kernel; }
        }

        /// <summary>
        /// Every interface that the program calls, bound to the class that the program creates.
        /// </summary>
        public static void AddBindings(IKernel kernel)
        {
            // Engine and screen framework
            kernel.Bind<IUnityEventService>().To<UnityEventService>().InSingletonScope();
            // Awake resolves this one eagerly. As a singleton, it is the one instance whose
            // EscapePressed UserInputService subscribes to.
            kernel.Bind<IKeyboardInputService>().To<KeyboardInputService>().InSingletonScope();
            // Binding both interfaces in one call makes them share one ViewStack singleton, so
            // regular and modal views go through the same stack object.
            kernel.Bind(typeof(IViewStack), typeof(IModalViewStack)).To<ViewStack>().InSingletonScope();
            kernel.Bind<IUIRootInheritor>().To<UIRootInheritor>().InSingletonScope();
            kernel.Bind<ILocalizationService>().To<Localization>().InSingletonScope();
            kernel.Bind<IAdsToolsController>().To<AdsToolsController>().InSingletonScope();

            // Shared windows
            kernel.Bind<IWindowsService>().To<WindowsService>().InSingletonScope();
            // Views have no scope, so each request creates a new one, while the window controllers
            // bound beside them are single shared instances.
            kernel.Bind<IMessageWindowView>().To<MessageWindowView>();
            kernel.Bind<IMessageWindowController>().To<MessageWindowController>().InSingletonScope();
            kernel.Bind<IDialogWindowView>().To<DialogWindowView>();
            kernel.Bind<IDialogWindowController>().To<DialogWindowController>().InSingletonScope();
            kernel.Bind<ISliderWindowView>().To<SliderWindowView>();
            kernel.Bind<ISliderWindowController>().To<SliderWindowController>().InSingletonScope();

            // Game mode screen
            kernel.Bind<IGameModeView>().To<GameModeView>();
            // This one is transient, unlike the window controllers: each request for it builds a
            // new controller.
            kernel.Bind<IGameModeController>().To<GameModeController>();

            // Owned rooms screen
            kernel.Bind<IProtoEventFactory>().To<ProtoEventFactory>().InSingletonScope();
            // This is a singleton, and ToolsService receives it through its constructor, so both
            // share one settings object.
            kernel.Bind<ISetupProtocolSettings>().To<SetupProtocolSettings>().InSingletonScope();
            kernel.Bind<IToolsService>().To<ToolsService>().InSingletonScope();
            kernel.Bind<IFriendshipService>().To<FriendshipService>().InSingletonScope();
            // Open generic binding: a request for IGenericFactory of any T is served by
            // GenericFactory of the same T, built anew each time.
            kernel.Bind(typeof(IGenericFactory<>)).To(typeof(GenericFactory<>));
            kernel.Bind(typeof(IPoolableFactory<>)).To(typeof(PoolableFactory<>));
            // Closed generic bindings: the factory for each list item interface is picked by its
            // type argument.
            kernel.Bind<IListItemFactory<IOwnedRoomsListItem>>().To<OwnedRoomsListItemsFactory>();
            kernel.Bind<IListItemFactory<IOwnMapsListItem>>().To<OwnMapsListItemsFactory>();
            kernel.Bind(typeof(IOwnedRoomsItemsList<>)).To(typeof(OwnedRoomsItemsList<>));
            kernel.Bind<IOwnedRoomsListItem>().To<OwnedRoomsListItem>();
            kernel.Bind<IOwnMapsListItem>().To<OwnMapsListItem>();
            kernel.Bind<ITemplateListItem>().To<TemplateListItem>();
            kernel.Bind<IStringDropDownItem>().To<StringDropDownItem>();
            kernel.Bind<ISpinner>().To<Spinner>();
            kernel.Bind<IOwnedRoomsItemsListViewModel>().To<OwnedRoomListWindowViewModel>();
            kernel.Bind<ICreateOwnedRoomPartialView>().To<CreateOwnedRoomPartialView>();
            kernel.Bind<IOwnMapsPartialView>().To<OwnMapsPartialView>();
            kernel.Bind<IOwnedRoomsView>().To<OwnedRoomsView>();
            kernel.Bind<IOwnedRoomsController>().To<OwnedRoomsController>();

            // Tutorial: offline play on the local server, and the die window
            kernel.Bind<IAccount>().ToConstant(new Account(1));
            // This must stay a singleton. IOptions is bound further down to the Options of the
            // instance resolved inside AddBindings, so IOptions and IOptionsService.Options are
            // one GameOptions object, and values set through the service show in both.
            kernel.Bind<IOptionsService>().To<OptionsService>().InSingletonScope();
            // This is the same instance Awake keeps for Update's RunTasks.
            kernel.Bind<IThreadController>().To<ThreadController>().InSingletonScope();
            kernel.Bind<IDelayedStartLauncher>().To<DelayedStartLauncher>().InSingletonScope();
            kernel.Bind<ITimeController>().To<TimeController>().InSingletonScope();
            kernel.Bind<IMap>().To<Map>().InSingletonScope();
            kernel.Bind<IMapController>().To<MapController>().InSingletonScope();
            kernel.Bind<IItemSet>().To<ItemSet>().InSingletonScope();
            kernel.Bind<IItemStackFactory>().To<ItemStackFactory>().InSingletonScope();
            kernel.Bind<ICraftRecipesService>().To<CraftRecipesService>().InSingletonScope();
            kernel.Bind<IFurnaceRecipesService>().To<FurnaceRecipesService>().InSingletonScope();
            kernel.Bind<ITileEntityFactory>().To<TileEntityFactory>().InSingletonScope();
            kernel.Bind<IInventorySurvival>().To<InventorySurvival>().InSingletonScope();
            // The inventory controller interface is served by the tutorial variant for every
            // screen of this kernel.
            kernel.Bind<IPlayerInventoryController>().To<TutorialInventoryController>().InSingletonScope();
            // One PlayerController serves both interfaces, so a class gets the same player object
            // whichever interface it asks for.
            kernel.Bind(typeof(IPlayerController), typeof(IPlayer)).To<PlayerController>().InSingletonScope();
            kernel.Bind<IEntityPoolService>().To<SurvivalEntityPoolService>().InSingletonScope();
            // One ProcessActionService serves both interfaces, so the Benchmark case reads
            // GameState from the object that any consumer of either interface gets.
            kernel.Bind(typeof(IProcessActionService), typeof(ILocalProcessActionService)).To<ProcessActionService>().InSingletonScope();
            // This is a singleton, so the MapLeft handlers added by OpenTutorial and
            // ReleaseOnMapLeft listen to one event source.
            kernel.Bind<IProcessEventService>().To<ProcessEventService>().InSingletonScope();
            kernel.Bind<IDamageSourceLibrary>().To<DamageSourceLibrary>().InSingletonScope();
            kernel.Bind<IDieWindowView>().To<DieWindowView>();
            kernel.Bind<IDieWindowController>().To<DieWindowController>().InSingletonScope();
            // This is the default local server; OpenBenchmark adds a BenchmarkServer binding for
            // the same interface at run time.
            kernel.Bind<ILocalServer>().To<LocalServer>().InSingletonScope();
            // LocalServer holds these two but never calls them.
            kernel.Bind<ISpinnerController>().ToConstant(null);
            kernel.Bind<ITutorialService>().ToConstant(null);

            // Benchmark: the game process on the benchmark server, its HUD and the benchmark run
            kernel.Bind<IBenchmarkService>().To<BenchmarkService>().InSingletonScope();
            kernel.Bind<IAverageFPS>().To<AverageFPS>().InSingletonScope();
            kernel.Bind<IBlocksProcessService>().To<BlocksProcessService>().InSingletonScope();
            // UserInputService subscribes to the keyboard singleton in its constructor, so it is
            // created once and relays escape for the whole run.
            kernel.Bind<IUserInputService>().To<UserInputService>().InSingletonScope();
            kernel.Bind<IViewControllerFactory>().To<ViewControllerFactory>().InSingletonScope();
            // The survival HUD interface is served by the benchmark HUD controller, so any class
            // asking for the survival HUD gets the benchmark one.
            kernel.Bind<ISurvivalHUDController>().To<BenchmarkHUDController>().InSingletonScope();
            kernel.Bind<ITutorialTopButtonsView>().To<TutorialTopButtonsView>();
            kernel.Bind<ITutorialTopButtonsController>().To<TutorialTopButtonsController>();
            kernel.Bind<IFPSView>().To<FPSView>();
            kernel.Bind<IFPSController>().To<FPSController>();
            kernel.Bind<IHungerStatsView>().To<HungerStatsView>();
            kernel.Bind<IHungerStatsController>().To<HungerStatsController>();
            kernel.Bind<IMediaShareView>().To<MediaShareView>();
            kernel.Bind<IMediaShareController>().To<MediaShareController>();
            // Parameters of the game process and of its HUD that no code of the benchmark calls.
            kernel.Bind<IEnvironmentController>().ToConstant(null);
            kernel.Bind<IProgressBarController>().ToConstant(null);
            kernel.Bind<IBlockInteractionController>().ToConstant(null);
            kernel.Bind<ITeleportService>().ToConstant(null);
            kernel.Bind<IMainMenuController>().ToConstant(null);
            kernel.Bind<IAudioListenerService>().ToConstant(null);
            kernel.Bind<IEntityInteractionService>().ToConstant(null);
            kernel.Bind<IPortalActivationService>().ToConstant(null);
            kernel.Bind<IDamageSpriteController>().ToConstant(null);
            kernel.Bind<IMediaShareService>().ToConstant(null);
            kernel.Bind<IFacebookService>().ToConstant(null);
            kernel.Bind<IParticleGeneratorService>().ToConstant(null);
            kernel.Bind<IAtlasResources>().ToConstant(null);
            kernel.Bind<IAccountController>().ToConstant(null);
            kernel.Bind<IFlowingService>().ToConstant(null);
            kernel.Bind<IGenericFactory<IDirectionArrowController>>().ToConstant(null);
            kernel.Bind<ICrashWatcherService>().ToConstant(null);
            kernel.Bind<IAudioController>().ToConstant(null);
            kernel.Bind<ICoordinatesOffsetService>().ToConstant(null);
            kernel.Bind<ISurvivalPositionInfoController>().ToConstant(null);
            kernel.Bind<IToolboxController>().ToConstant(null);
            kernel.Bind<IChatMessagesWindowController>().ToConstant(null);
            kernel.Bind<ISystemMessagesWindowController>().ToConstant(null);
            kernel.Bind<IControlsView>().ToConstant(null);
            kernel.Bind<IMiscStatsController>().ToConstant(null);
            kernel.Bind<IDebugPanelController>().ToConstant(null);
            kernel.Bind<IAbsorptionStatsController>().ToConstant(null);
            kernel.Bind<ILivesStatsController>().ToConstant(null);
            kernel.Bind<IArmorStatsController>().ToConstant(null);
            kernel.Bind<IOxygenStatsController>().ToConstant(null);
            kernel.Bind<INotificationsController>().ToConstant(null);
            kernel.Bind<ITutorialGameMenuController>().ToConstant(null);
            kernel.Bind<IStatusEffectsController>().ToConstant(null);
            kernel.Bind<ITopNotificationController>().ToConstant(null);

            // Rent chunk screen
            kernel.Bind<IConnectionService>().To<ConnectionService>().InSingletonScope();
            // StoreService's CoinsStoreReady is always false, so every consumer in this kernel
            // reads the coins store as not ready.
            kernel.Bind<IStoreService>().To<StoreService>().InSingletonScope();
            // The chunk buttons and the screen are transient; the RentChunk case resolves the
            // controller once per Open.
            kernel.Bind<IChunkButton>().To<ChunkButton>();
            kernel.Bind<IRentChunkView>().To<RentChunkView>();
            kernel.Bind<IRentChunkController>().To<RentChunkController>();
            // The options that the options service holds.
            kernel.Bind<IOptions>().ToConstant(kernel.Get<IOptionsService>().Options);

            // Map select, game menus, top buttons and pumpkin blur
            kernel.Bind<IMapSelectListItem>().To<MapSelectListItem>();
            // ListItemFactory is bound as a closed generic for map select items, alongside the two
            // specific list factories above.
            kernel.Bind<IListItemFactory<IMapSelectListItem>>().To<ListItemFactory<IMapSelectListItem>>();
            kernel.Bind<IMapSelectView>().To<MapSelectView>();
            kernel.Bind<IMapSelectController>().To<MapSelectController>();
            // Each game menu and top buttons variant is a transient view with its own transient
            // controller; Open resolves one per call.
            kernel.Bind<ISingleplayerCreativeGameMenuView>().To<SingleplayerCreativeGameMenuView>();
            kernel.Bind<ISingleplayerCreativeGameMenuController>().To<SingleplayerCreativeGameMenuController>();
            kernel.Bind<ISingleplayerSurvivalGameMenuView>().To<SingleplayerSurvivalGameMenuView>();
            kernel.Bind<ISingleplayerSurvivalGameMenuController>().To<SingleplayerSurvivalGameMenuController>();
            kernel.Bind<IChatButtonTypeDropDownItem>().To<ChatButtonTypeDropDownItem>();
            kernel.Bind<ICreativeTopButtonsView>().To<CreativeTopButtonsView>();
            kernel.Bind<ICreativeTopButtonsController>().To<CreativeTopButtonsController>();
            kernel.Bind<ISurvivalTopButtonsView>().To<SurvivalTopButtonsView>();
            kernel.Bind<ISurvivalTopButtonsController>().To<SurvivalTopButtonsController>();
            kernel.Bind<ISingleplayerCreativeTopButtonsView>().To<SingleplayerCreativeTopButtonsView>();
            kernel.Bind<ISingleplayerCreativeTopButtonsController>().To<SingleplayerCreativeTopButtonsController>();
            kernel.Bind<ISingleplayerSurvivalTopButtonsView>().To<SingleplayerSurvivalTopButtonsView>();
            kernel.Bind<ISingleplayerSurvivalTopButtonsController>().To<SingleplayerSurvivalTopButtonsController>();
            // This is transient like the other screens; Open only calls ShowView on its
            // controller.
            kernel.Bind<IPumpkinBlurView>().To<PumpkinBlurView>();
            kernel.Bind<IPumpkinBlurController>().To<PumpkinBlurController>();
        }

        /// <summary>
        /// Unity calls Awake before Start, so the kernel and all bindings exist by the time Start
        /// opens Scene.
        /// </summary>
        private void Awake()
        {
            // Each Starter object builds a fresh kernel, so two Starters would each hold their own
            // set of singletons.
            _kernel = new StandardKernel();
            AddBindings(_kernel);
            // These casts hold only while the bindings name UnityEventService and
            // ThreadController; another class there would make them throw InvalidCastException.
            _unityEventService = (UnityEventService)_kernel.Get<IUnityEventService>();
            _threadController = (ThreadController)_kernel.Get<IThreadController>();
            // The result is discarded; the call only forces the keyboard singleton to be built
            // now, before any screen opens.
            _kernel.Get<IKeyboardInputService>();
        }

        private void Start()
        {
            Open(Scene);
        }

        /// <summary>
        /// Unity calls this every frame after Start; the fields it uses are set in Awake.
        /// </summary>
        private void Update()
        {
            // Fires the frame's update, then IThreadController runs the tasks queued so far.
            _unityEventService.OnUpdate();
            _threadController.RunTasks();
        }

        /// <summary>
        /// Opens a screen or a game mode by name.
        /// </summary>
        private void Open(string name)
        {
            // Cases are matched exactly, including letter case; any other name, and null, reaches
            // default and throws.
            switch (name)
            {
                // In each case the handlers are attached before ShowView, so an event raised while
                // the view is being shown is still reported.
                case "GameMode":
                    IGameModeController gameMode = _kernel.Get<IGameModeController>();
                    gameMode.Closed += buttonType => Report("Closed: " + buttonType);
                    gameMode.ShowView();
                    break;
                case "OwnedRooms":
                    IOwnedRoomsController ownedRooms = _kernel.Get<IOwnedRoomsController>();
                    // room is null when the screen closes without one; otherwise its id and name
                    // are printed, e.g. id 5 and name Home give Closed: room 5 'Home'.
                    ownedRooms.Closed += room => Report(room == null ? "Closed: no room" : string.Format("Closed: room {0} '{1}'", room.id, room.name));
                    ownedRooms.Show();
                    break;
                case "MapSelect":
                    IMapSelectController mapSelect = _kernel.Get<IMapSelectController>();
                    mapSelect.Selected += mapType => Report("Selected: " + mapType);
                    mapSelect.Closed += () => Report("Closed");
                    mapSelect.ShowView();
                    break;
                case "SingleplayerCreativeGameMenu":
                    // Both game menu controllers go through the same IGameMenuController path in
                    // OpenGameMenu.
                    OpenGameMenu(_kernel.Get<ISingleplayerCreativeGameMenuController>());
                    break;
                case "SingleplayerSurvivalGameMenu":
                    OpenGameMenu(_kernel.Get<ISingleplayerSurvivalGameMenuController>());
                    break;
                case "CreativeTopButtons":
                    // All four top buttons variants share OpenTopButtons through
                    // ITopButtonsController.
                    OpenTopButtons(_kernel.Get<ICreativeTopButtonsController>());
                    break;
                case "SurvivalTopButtons":
                    OpenTopButtons(_kernel.Get<ISurvivalTopButtonsController>());
                    break;
                case "SingleplayerCreativeTopButtons":
                    OpenTopButtons(_kernel.Get<ISingleplayerCreativeTopButtonsController>());
                    break;
                case "SingleplayerSurvivalTopButtons":
                    OpenTopButtons(_kernel.Get<ISingleplayerSurvivalTopButtonsController>());
                    break;
                case "PumpkinBlur":
                    _kernel.Get<IPumpkinBlurController>().ShowView();
                    break;
                case "Tutorial":
                    // Both are kernel singletons, so the handler below reads the same map and
                    // player that any class of the session gets from this kernel.
                    IMapController mapController = _kernel.Get<IMapController>();
                    IPlayerController player = _kernel.Get<IPlayerController>();
                    // This is subscribed before OpenTutorial, so the report is not missed if the
                    // build completes during Start. The counts are taken when the event fires,
                    // with ready chunks and spawn chunks counted separately.
                    mapController.InitialBuildChunksCompleted += () => Report(string.Format(
                        "Chunks loaded: {0} ({1} spawn); player at {2}, health {3}",
                        _kernel.Get<IMap>().Chunks.Count(x => x.IsReady), _kernel.Get<IMap>().Chunks.Count(x => x.IsSpawnChunk),
                        player.Position3I, player.Health));
                    OpenTutorial(_kernel);
                    break;
                case "RentChunk":
                    // The screen opens over the tutorial map, around the player, once its chunks are built.
                    IRentChunkController rentChunk = _kernel.Get<IRentChunkController>();
                    // Each chunk is written by its ToString, with single spaces between chunks;
                    // days is printed as given.
                    rentChunk.RentChunksClicked += (days, chunks) => Report(string.Format("RentChunksClicked: {0} days, {1}",
                        days, string.Join(" ", chunks)));
                    rentChunk.GotoStoreSelected += price => Report("GotoStoreSelected: " + price);
                    rentChunk.ChunkListButtonClicked += () => Report("ChunkListButtonClicked");
                    rentChunk.Closed += (actionType, position) => Report("Closed: " + actionType + " " + position);
                    // The player is a singleton whose position is read when the build completes,
                    // so the position used is the one at that moment, not at subscription.
                    IPlayerController renter = _kernel.Get<IPlayerController>();
                    _kernel.Get<IMapController>().InitialBuildChunksCompleted += () =>
                    {
                        // Converts the player's block position to the chunk that contains it; that
                        // chunk is passed as both of Show's position arguments.
                        Vector2i playerChunk = Chunk.ToChunkPosition(renter.Position3I);
                        rentChunk.Show(playerChunk, playerChunk, 0f, false);
                    };
                    // The session is started only after the handler is attached, for the same
                    // reason as in the Tutorial case.
                    OpenTutorial(_kernel);
                    break;
                case "Benchmark":
                    // These are resolved before the run, so the finish handler reads options and
                    // game state as they are when BenchmarkFinish fires.
                    IOptionsService options = _kernel.Get<IOptionsService>();
                    IProcessActionService actionService = _kernel.Get<IProcessActionService>();
                    IWindowsService windows = _kernel.Get<IWindowsService>();
                    // Reports each close of the shared message window; the handler stays attached
                    // after the benchmark ends.
                    windows.MessageWindowController.Closed += () => Report("Result closed");
                    // OpenBenchmark starts the session and returns the benchmark service, and only
                    // then is BenchmarkFinish subscribed. The report shows the look radius and the
                    // benchmark flag from the shared options.
                    OpenBenchmark(_kernel).BenchmarkFinish += () => Report(string.Format(
                        "BenchmarkFinish: game state {0}, look radius {1}, benchmark enabled {2}",
                        actionService.GameState, options.Options.ChunkletLookRadius, options.Options.BenchmarkEnabled));
                    break;
                default:
                    // Thrown out of Start, so nothing opens for an unknown name.
                    throw new ArgumentException("Nothing to open by the name '" + name + "'");
            }
        }

        /// <summary>
        /// Starts the benchmark as the main menu does: benchmark mode on, the game session on the
        /// benchmark server, which joins the map; the run starts once the first chunks are built.
        /// </summary>
        public static IBenchmarkService OpenBenchmark(IKernel kernel)
        {
            // This comes before the session controller is resolved, so anything that controller
            // pulls in is resolved after this binding exists.
            kernel.Bind<ILocalServer>().To<BenchmarkServer>().InSingletonScope();
            // The flag is set on the shared options object before Start, so code reading IOptions
            // during the session already sees benchmark mode on.
            kernel.Get<IOptionsService>().SetBenchmarkEnabled(true);
            // No explicit binding names this class: the kernel builds it itself, a new one per
            // call, injecting its dependencies from the bindings.
            BenchmarkGameProcessController game = kernel.Get<BenchmarkGameProcessController>();
            // Hooked before Start, so a map left at any point after starting releases this
            // session.
            ReleaseOnMapLeft(kernel, game);
            game.Start();
            // Returns the singleton benchmark service; the caller subscribes to it after the
            // session has already started.
            return kernel.Get<IBenchmarkService>();
        }

        /// <summary>
        /// Subscribes before ShowView, as Open's own cases do.
        /// </summary>
        private static void OpenGameMenu(IGameMenuController gameMenu)
        {
            gameMenu.ButtonPressed += buttonType => Report("Pressed: " + buttonType);
            gameMenu.Closed += () => Report("Closed");
            gameMenu.ShowView();
        }

        private static void OpenTopButtons(ITopButtonsController topButtons)
        {
            topButtons.MenuButtonPressed += () => Report("Pressed: menu");
            topButtons.ChatButtonPressed += buttonType => Report("Pressed: chat " + buttonType);
            topButtons.ShowView();
        }

        /// <summary>
        /// Opens the game session on the local server, which joins the map through the action
        /// service; the session shows the die window on a death of the player.
        /// </summary>
        public static ILocalServer OpenTutorial(IKernel kernel)
        {
            // Resolved first; as a singleton, it is both the local server that the session's
            // dependencies receive and the one returned.
            ILocalServer localServer = kernel.Get<ILocalServer>();
            // This handler is added before ReleaseOnMapLeft's, and multicast events run handlers
            // in subscription order, so Map left is printed before the session is released.
            kernel.Get<IProcessEventService>().MapLeft += () => Report("Map left");
            // The kernel builds this from the concrete class, a new one on each call, since no
            // binding names it.
            SurvivalGameProcessController game = kernel.Get<SurvivalGameProcessController>();
            ReleaseOnMapLeft(kernel, game);
            game.Start();
            return localServer;
        }

        /// <summary>
        /// Releases the session once, when the map is left.
        /// </summary>
        private static void ReleaseOnMapLeft(IKernel kernel, IReleasable game)
        {
            // This is the same singleton event source for every session, so each call adds its own
            // handler.
            IProcessEventService processEventService = kernel.Get<IProcessEventService>();
            // Declared as null first so the lambda can name itself when it unsubscribes.
            Action onMapLeft = null;
            onMapLeft = () =>
            {
                // Removing the handler before releasing stops a second MapLeft, or one raised
                // during Release, from releasing this session again.
                processEventService.MapLeft -= onMapLeft;
                Release(game);
            };
            processEventService.MapLeft += onMapLeft;
        }

        /// <summary>
        /// Releases the releasable, then each one that its Release hands back; a null entry or a
        /// null list is skipped.
        /// </summary>
        private static void Release(IReleasable releasable)
        {
            // Releases run depth-first, each parent before its children: if A returns B and C, and
            // B returns D, the order is A, B, D, C.
            if (releasable == null)
            {
                return;
            }
            IList<IReleasable> releasables = releasable.Release();
            if (releasables == null)
            {
                return;
            }
            foreach (IReleasable next in releasables)
            {
                Release(next);
            }
        }

        private static void Report(string line)
        {
            Console.WriteLine(line);
        }
    }
}
