/*
 * Runs a survival game session in benchmark mode. The constructor passes its dependencies to the
 * survival base, puts the game state at the main menu, fixes chunk height and subscribes to the
 * benchmark service's finish event. When the map's first chunks are built, the player is
 * initialized, user input is disabled and the benchmark starts. When BenchmarkFinish fires, the
 * session is torn down and returns to the main menu. Release undoes the subscription and the chunk
 * height, then adds the benchmark-specific services to the base list of releasables.
 */
namespace Planet.Controller.Game
{
    using System;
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
    using Model.Atlas;
    using Model.DamageSource;
    using Model.Entity.TileEntity;
    using Model.Map;
    using Model.Map.Item;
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
    using Service.Tutorial;
    using Service.UserInput;
    using Service.WorldEntity;
    using Uniject;
    using UnityEngine;
    using View;

    public class BenchmarkGameProcessController : SurvivalGameProcessController
    {
        /// <summary>
        /// Chunk height in force while the benchmark runs; Release swaps it back to the height from
        /// the setup protocol settings.
        /// </summary>
        private const int WorldHeight = 256;

        /// <summary>
        /// Read only in Release, to restore chunk height; it is kept apart from the
        /// protocolSettings argument handed to the base.
        /// </summary>
        private readonly ISetupProtocolSettings _setupProtocolSettings;

        /// <summary>
        /// Set to null in Release, so the finish handler and chunk-build override must not run on a
        /// released controller.
        /// </summary>
        private IBenchmarkService _benchmarkService;

        private ILocalServer _localServer;

        public BenchmarkGameProcessController(IProcessEventService processEventService, 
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
            ITimeController timeController,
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
            ICrashWatcherService crashWatcherService, IDamageSourceLibrary damageSourceLibrary, 
            IAudioController audioController, 
            ILocalServer localServer, 
            IBenchmarkService benchmarkService, 
            ISetupProtocolSettings setupProtocolSettings, 
            IAverageFPS averageFps,
            ICoordinatesOffsetService coordinatesOffsetService)
            : base(processEventService, 
                processActionService, 
                survivalEntityPoolService, 
                environmentController, 
                mapController,
                progressBarController, 
                userInputService, 
                protocolSettings, 
                blockInteractionController, 
                teleportService,
                connectionService, 
                playerController, 
                hudController, 
                windowsService, 
                optionsService,
                blocksProcessService, 
                map, 
                mainMenuController, 
                account, 
                audioListenerService,
                modalViewStack,
                viewStack, 
                spinnerController,
                threadController, 
                viewControllerFactory, 
                itemStackFactory, 
                entityInteractionService, 
                portalActivationService,
                damageSpriteController, 
                mediaShareService, 
                tileEntityFactory, 
                craftRecipesService, 
                facebookService,
                particleGeneratorService, 
                atlasResources, 
                accountController, 
                flowingService, 
                directionArrowControllerFactory,
                delayedStartLauncher, 
                crashWatcherService, 
                damageSourceLibrary, 
                audioController,
                averageFps, 
                timeController,
                coordinatesOffsetService)
        {
            _localServer = localServer;            
            _benchmarkService = benchmarkService;
            _setupProtocolSettings = setupProtocolSettings;
            // Release removes this subscription; without that, a later finish event would call
            // into a controller whose fields are already null.
            _benchmarkService.BenchmarkFinish += BenchmarkServiceOnBenchmarkFinish;

            ProcessActionService.SetGameState(GameState.MainMenu);

            // Reports user activity once at construction; movement updates keep reporting it
            // afterwards.
            connectionService.UserActivity();

            // Called on the Chunk type itself rather than an instance, so the height applies
            // beyond this controller until Release resets it.
            Chunk.InitHeight(WorldHeight);
        }

        /// <summary>
        /// Reports the same type string a survival session would, so anything keyed on Type treats
        /// a benchmark as survival.
        /// </summary>
        protected override string Type
        {
            get
            {
                return "survival";
            }
        }

        private void BenchmarkServiceOnBenchmarkFinish()
        {
            // Teardown order: restore the look radius, stop the player, destroy the map, quit,
            // then turn the benchmark option off and return to the main menu.
            _localServer.RestoreLookRadius();
            PlayerController.Stop();
            MapController.Destroy();
            QuitGame(true);
            OptionsService.SetBenchmarkEnabled(false);
            // Release sets ProcessActionService to null, so this guard avoids a null dereference
            // if the event fires after release.
            if (ProcessActionService != null)
            {
                ProcessActionService.SetGameState(GameState.MainMenu);
            }
        }

        public override System.Collections.Generic.IList<Uniject.Interface.IReleasable> Release()
        {
            _benchmarkService.BenchmarkFinish -= BenchmarkServiceOnBenchmarkFinish;

            // Restores the configured world height in place of the fixed benchmark height set in
            // the constructor.
            Chunk.InitHeight(_setupProtocolSettings.WorldHeight);

            // The base list is extended with the action service, benchmark service and local
            // server, so the caller releases them along with the base's items.
            System.Collections.Generic.IList <Uniject.Interface.IReleasable> releasables = base.Release();
            releasables.Add(ProcessActionService);
            releasables.Add(_benchmarkService);
            releasables.Add(_localServer);
            // Clearing these after adding them to the list leaves the returned list as the only
            // reference this controller hands out.
            _benchmarkService = null;
            _localServer = null;
            ProcessActionService = null;
            return releasables;
        }

        protected override void MapControllerOnInitialBuildChunksCompleted()
        {
            // The player is initialized and input is disabled before the benchmark starts, so the
            // run begins with a ready player and no user input.
            PlayerController.Initialize(true);
            UserInputService.Disable();
            _benchmarkService.Start();
            // Base handling runs only after the benchmark has been started.
            base.MapControllerOnInitialBuildChunksCompleted();
        }

        protected override void PlayerControllerOnTransformChanged(Vector3 at, 
            float yaw, 
            float pitch,
            long movedAtTime, 
            bool changedBlock, 
            bool? isLanding, 
            protocol.pMovementType? movementType)
        {
            base.PlayerControllerOnTransformChanged(at, yaw, pitch, movedAtTime, changedBlock, isLanding, movementType);

            // Each transform change counts as user activity, because the run moves the player
            // while user input is disabled.
            ConnectionService.UserActivity();
        }

        /// <summary>
        /// Overridden with an empty body so the base's spawn zone message is never shown in this
        /// mode.
        /// </summary>
        protected override void ShowSpawnZoneRestrictionMessage()
        {
            // do not show spawn zone restriction message when benchmark is running
        }
    }
}
