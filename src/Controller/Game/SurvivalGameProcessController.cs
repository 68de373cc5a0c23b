/*
 * Runs one survival session as a set of event handlers. Start asks the action service to join the
 * map; a successful join sets the game state to OnMap, and leaving the map sets it back to
 * MainMenu. Once the map controller finishes the first chunks, the HUD is shown. Every move or
 * turn of the player is sent to the server, and a step into a new block of a spawn chunk shows the
 * spawn-zone message. The player's death opens a die window whose buttons respawn or quit; the
 * quit menu item also quits. Release unhooks every handler.
 */
namespace Planet.Controller.Game
{
    using System.Collections.Generic;
    using Controller.Account;
    using Controller.Audio;
    using Controller.Entity;
    using Controller.Environment;
    using Controller.Game.Survival;
    using Controller.Game.HUD;
    using Controller.Map;
    using Controller.Network;
    using Controller.ProgressBar;
    using Controller.Shared.Spinner;
    using Enums;
    using Enums.View;
    using Model.Atlas;
    using Model.DamageSource;
    using Model.Entity.TileEntity;
    using Model.Map;
    using Model.Map.Item;
    using Model.Network.Protobuf.Action;
    using Model.Options;
    using Service.Audio;
    using Service.Benchmark;
    using Service.CrashWatcher;
    using Service.EntityPool;
    using Service.Facebook;
    using Service.Map;
    using Service.MediaShare;
    using Service.ModalWindowsService;
    using Service.Network;
    using Service.Options;
    using Service.ParticleGenerator;
    using Service.Survival;
    using Service.UserInput;
    using Service.WorldEntity;
    using Uniject.Interface;
    using UnityEngine;
    using View;

    /// <summary>
    /// One survival game session: joins the map through the action service, shows the HUD once the
    /// first chunks are built, reports the player's moves to the server and leaves the map on quit.
    /// </summary>
    public class SurvivalGameProcessController : IReleasable
    {
        private readonly IDamageSourceLibrary _damageSourceLibrary;
        private readonly ISurvivalHUDController _hudController;
        private readonly IMap _map;
        private readonly IProcessEventService _processEventService;
        private readonly IViewControllerFactory _viewControllerFactory;
        private readonly IWindowsService _windowsService;
        /// <summary>
        /// Null until the player's first death. It is then built by the factory and reused for
        /// every later death; Release checks it before unhooking.
        /// </summary>
        private IDieWindowController _dieWindowController;

        public SurvivalGameProcessController(IProcessEventService processEventService,
            IProcessActionService processActionService,
            IEntityPoolService survivalEntityPoolService,
            IEnvironmentController environmentController,
            IMapController mapController,
            IProgressBarController progressBarController,
            IUserInputService userInputService,
            ISetupProtocolSettings protocolSettings,
            IBlockInteractionController blockInteractionController,
            ITeleportService teleportService,
            IConnectionService connectionService,
            IPlayerController playerController,
            ISurvivalHUDController hudController,
            IWindowsService windowsService,
            IOptionsService optionsService,
            IBlocksProcessService blocksProcessService,
            IMap map,
            IMainMenuController mainMenuController,
            IAccount account,
            IAudioListenerService audioListenerService,
            IModalViewStack modalViewStack,
            IViewStack viewStack,
            ISpinnerController spinnerController,
            IThreadController threadController,
            IViewControllerFactory viewControllerFactory,
            IItemStackFactory itemStackFactory,
            IEntityInteractionService entityInteractionService,
            IPortalActivationService portalActivationService,
            IDamageSpriteController damageSpriteController,
            IMediaShareService mediaShareService,
            ITileEntityFactory tileEntityFactory,
            ICraftRecipesService craftRecipesService,
            IFacebookService facebookService,
            IParticleGeneratorService particleGeneratorService,
            IAtlasResources atlasResources,
            IAccountController accountController,
            IFlowingService flowingService,
            IGenericFactory<IDirectionArrowController> directionArrowControllerFactory,
            IDelayedStartLauncher delayedStartLauncher,
            ICrashWatcherService crashWatcherService,
            IDamageSourceLibrary damageSourceLibrary,
            IAudioController audioController,
            IAverageFPS averageFps,
            ITimeController timeController,
            ICoordinatesOffsetService coordinatesOffsetService)
        {
            ProcessActionService = processActionService;
            MapController = mapController;
            UserInputService = userInputService;
            ConnectionService = connectionService;
            PlayerController = playerController;
            OptionsService = optionsService;
            _hudController = hudController;
            _windowsService = windowsService;
            _map = map;
            _processEventService = processEventService;
            _damageSourceLibrary = damageSourceLibrary;
            _viewControllerFactory = viewControllerFactory;

            // Each of these six subscriptions has a matching removal in Release, so a released
            // session stops reacting to the services it listened to.
            _processEventService.JoinMapSucceeded += ProcessEventServiceOnJoinMapSucceeded;
            _processEventService.MapLeft += ProcessEventServiceOnMapLeft;
            _processEventService.EntityDamaged += ProcessEventServiceOnEntityDamaged;
            MapController.InitialBuildChunksCompleted += MapControllerOnInitialBuildChunksCompleted;
            PlayerController.TransformChanged += PlayerControllerOnTransformChanged;
            _hudController.QuitMenuItemPressed += HudControllerOnQuitMenuItemPressed;
        }

        /// <summary>
        /// Unlike the other properties, this one has a protected setter. The handlers read it on
        /// each call, so a subclass that replaces it changes where later actions go.
        /// </summary>
        protected IProcessActionService ProcessActionService { get; set; }

        protected IPlayerController PlayerController { get; private set; }

        protected IMapController MapController { get; private set; }

        protected IOptionsService OptionsService { get; private set; }

        protected IUserInputService UserInputService { get; private set; }

        protected IConnectionService ConnectionService { get; private set; }

        /// <summary>
        /// The kind of game this session plays.
        /// </summary>
        protected virtual string Type
        {
            get { return "survival"; }
        }

        /// <summary>
        /// Joins the map; the server answers with the player and the chunks around it.
        /// </summary>
        public void Start()
        {
            // Start only sends the join request. The game state and the HUD wait for the events
            // handled below.
            ProcessActionService.JoinMapAction();
        }

        public virtual IList<IReleasable> Release()
        {
            _processEventService.JoinMapSucceeded -= ProcessEventServiceOnJoinMapSucceeded;
            _processEventService.MapLeft -= ProcessEventServiceOnMapLeft;
            _processEventService.EntityDamaged -= ProcessEventServiceOnEntityDamaged;
            MapController.InitialBuildChunksCompleted -= MapControllerOnInitialBuildChunksCompleted;
            PlayerController.TransformChanged -= PlayerControllerOnTransformChanged;
            _hudController.QuitMenuItemPressed -= HudControllerOnQuitMenuItemPressed;
            // The die window exists only if the player has died during this session, so it may
            // never have been hooked.
            if (_dieWindowController != null)
            {
                _dieWindowController.Closed -= DieWindowControllerOnClosed;
            }
            // The HUD is the only child handed back for release.
            return new List<IReleasable> { _hudController };
        }

        protected virtual void MapControllerOnInitialBuildChunksCompleted()
        {
            // Showing waits for the initial chunk build rather than the join, so the HUD appears
            // only once the world around the player exists.
            _hudController.Show();
        }

        /// <summary>
        /// Reports the move to the server; entering a spawn chunk shows its restriction.
        /// </summary>
        protected virtual void PlayerControllerOnTransformChanged(Vector3 at,
            float yaw,
            float pitch,
            long movedAtTime,
            bool changedBlock,
            bool? isLanding,
            protocol.pMovementType? movementType)
        {
            // Every transform change sends an action, including a pure turn from Look. Only the
            // position, yaw and pitch go into it; the time, landing and movement type are not
            // sent.
            ProcessActionService.SendAction(new PlayerMoveAction(at, yaw, pitch));
            // Because of the short-circuit, a turn or a move within one block never looks up a
            // chunk. Each step across a block boundary inside a spawn chunk shows the message
            // again, not only the first step in.
            if (changedBlock && _map.GetChunk(Chunk.ToChunkPosition(PlayerController.Position3I)).IsSpawnChunk)
            {
                ShowSpawnZoneRestrictionMessage();
            }
        }

        protected virtual void ShowSpawnZoneRestrictionMessage()
        {
            // Virtual so a subclass can show a different message or none.
            _windowsService.MessageWindowController.ShowSpawnZoneRentRestrictionError();
        }

        /// <summary>
        /// Leaves the map, telling the server first when sendLeaveMap is set.
        /// </summary>
        protected void QuitGame(bool sendLeaveMap)
        {
            // With false, the HUD closes without telling the server. Both callers in this class
            // pass true.
            if (sendLeaveMap)
            {
                ProcessActionService.LeaveMapAction();
            }
            // The HUD closes at once. The game state changes only when the server's MapLeft event
            // arrives.
            _hudController.Close();
        }

        private void ProcessEventServiceOnJoinMapSucceeded(protocol.pPlayerInfo playerInfo)
        {
            // The game state follows the server's answers, not the requests: it becomes OnMap only
            // after the join succeeds.
            ProcessActionService.SetGameState(GameState.OnMap);
        }

        private void ProcessEventServiceOnMapLeft()
        {
            // This runs however the leave was started, whether by the quit menu item or by the die
            // window.
            ProcessActionService.SetGameState(GameState.MainMenu);
        }

        /// <summary>
        /// A death of the player opens the die window with the death text and the chunk.
        /// </summary>
        private void ProcessEventServiceOnEntityDamaged(long entityId, bool isDead, protocol.pDamageType damageType)
        {
            // Non-fatal damage, and any damage to other entities, is ignored. For example, the
            // player's own id with isDead false returns here.
            if (!isDead || entityId != PlayerController.Id)
            {
                return;
            }
            // Closed is hooked once, at creation, so repeated deaths do not stack handlers on the
            // same window.
            if (_dieWindowController == null)
            {
                _dieWindowController = _viewControllerFactory.Get<IDieWindowController>();
                _dieWindowController.Closed += DieWindowControllerOnClosed;
            }
            // The death text is looked up by damage type. The chunk is taken from the player's
            // position at the moment of death.
            _dieWindowController.Show(_damageSourceLibrary[damageType].DeathMessage,
                Chunk.ToChunkPosition(PlayerController.Position3I));
        }

        /// <summary>
        /// Respawn asks the server to respawn the player; the other button leaves the map.
        /// </summary>
        private void DieWindowControllerOnClosed(WindowButtonType buttonType)
        {
            // Only Positive respawns; every other button type quits and tells the server.
            if (buttonType == WindowButtonType.Positive)
            {
                ProcessActionService.RespawnAction();
            }
            else
            {
                QuitGame(true);
            }
        }

        private void HudControllerOnQuitMenuItemPressed()
        {
            // Takes the same path as the die window's quit button: the server is told and the HUD
            // closes.
            QuitGame(true);
        }
    }
}
