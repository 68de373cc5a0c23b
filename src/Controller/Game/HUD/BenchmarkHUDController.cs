/*
 * Adapts the survival HUD for a benchmark run by passing every constructor dependency unchanged to
 * SurvivalHUDController and overriding only a few hooks. Property overrides turn off ads and the
 * store controller, and give the FPS readout its own anchor. Right after the base shows the main
 * views, the FPS and hunger views are closed again. When the media share controller reports ready,
 * it is closed and inventory display is blocked. Opening the game menu instead stops any recording
 * and quits.
 */
namespace Planet.Controller.Game.HUD {
	using Ninject;

	using Planet.Controller.Entity;
	using Planet.Controller.Game.DebugPanel;
	using Planet.Controller.Game.GameMenu;
	using Planet.Controller.Game.HUD.ChatMessagesWindow;
	using Planet.Controller.Game.HUD.MicsStats;
	using Planet.Controller.Game.HUD.Notifications;
	using Planet.Controller.Game.HUD.PositionInfo;
	using Planet.Controller.Game.HUD.Stats.ArmorStats;
	using Planet.Controller.Game.HUD.Stats.HungerStats;
	using Planet.Controller.Game.HUD.Stats.LivesStats;
	using Planet.Controller.Game.HUD.Stats.OxygenStats;
	using Planet.Controller.Game.HUD.StatusEffects;
	using Planet.Controller.Game.HUD.SystemMessagesWindow;
	using Planet.Controller.Game.HUD.TopButtons;
	using Planet.Controller.Game.Toolbox;
	using Planet.Controller.Shared.TopNotification;
	using Planet.Controller.Store;
	using Planet.Model.Options;
	using Planet.Service.EntityPool;
	using Planet.Service.Friendship;
	using Planet.Service.MediaShare;
	using Planet.Service.ModalWindowsService;
	using Planet.Service.UserInput;
	using Planet.Tools.NGUIExtensions;
	using Planet.View;
	using Planet.View.Game.HUD.Controls;
	using Planet.View.UIRootInheritor;

	using Planet.Enums;

	class BenchmarkHUDController : SurvivalHUDController {
        /// <summary>
        /// Kept here as well as in the base because the media share ready handler needs it to block
        /// the inventory.
        /// </summary>
        readonly IToolboxController _toolboxController;

        public BenchmarkHUDController(IViewControllerFactory viewControllerFactory,
            ISurvivalPositionInfoController positionInfoController,
            IUserInputService userInputService,
            ITutorialTopButtonsController topButtonsController,
            IToolboxController toolboxController,
            IChatMessagesWindowController chatMessagesWindowController,
            ISystemMessagesWindowController systemMessagesWindowController,
            IControlsView controlsView,
			IAccount account,
            IOptions options,
            IMiscStatsController miscStatsController,
			IWindowsService windowsService,
			IDebugPanelController debugPanelController,
            IAbsorptionStatsController absorptionStatsController,
            ILivesStatsController livesStatsController,
            IArmorStatsController armorStatsController,
            IOxygenStatsController oxygenStatsController,
            IPlayerController playerController,
            IViewStack viewStack,
            IDelayedStartLauncher delayedStartLauncher,
            INotificationsController notificationsController,
			ITutorialGameMenuController gameMenuController,
            IHungerStatsController hungerStatsController,
            IStatusEffectsController statusEffectsController,
			IUIRootInheritor uiRootInheritor,
            IEntityPoolService entityPoolService,
			IFriendshipService friendshipService,
			ITopNotificationController topNotificationController
		) : base(viewControllerFactory, positionInfoController, userInputService,
            topButtonsController, toolboxController, chatMessagesWindowController, systemMessagesWindowController,
			controlsView, account, options, miscStatsController, windowsService, debugPanelController, 
            absorptionStatsController, livesStatsController, armorStatsController, oxygenStatsController,
            playerController, viewStack, delayedStartLauncher, notificationsController, gameMenuController, hungerStatsController, statusEffectsController,
            uiRootInheritor, entityPoolService, friendshipService, topNotificationController) {
            // Subscribed in the constructor, so the handler runs on every Ready raised after this
            // object is built.
            MediaShareController.Ready += MediaShareControllerOnReady;
            _toolboxController = toolboxController;
        }

        protected override AdsType EnabledAdsTypes
        {
            // Reports no ad types for the base to enable.
            get { return AdsType.None; }
        }

        protected override AnchorAdvanced FPSAnchor
        {
            // A new anchor is built on each read. It hangs the FPS readout off the menu buttons
            // background, with the offsets array passed as given.
            get { return new AnchorAdvanced(TopButtonsController.MenuButtonsBackground, new[]{-44, 0, -30, 0}, 
				NGUIExtensions.AnchorRelative.LeftRightBottom); }
        }

	    protected override IStoreController StoreController
	    {
	        // The benchmark HUD supplies no store controller, so the base gets null here.
	        get { return null; }
	    }

	    private void MediaShareControllerOnReady()
        {
            // Closes the media share view as soon as it is ready and then blocks the inventory, so
            // neither appears during the run.
            MediaShareController.Close(false);
            _toolboxController.BlockInventoryShow(true);
        }

		override protected void ShowMainViews() {
			base.ShowMainViews();
			// These are closed after the base call because the base is what opens them; closing
			// them first would leave them visible.
			FPSController.Close(false);
			HungerStatsController.Close(false);
		}

        /// <summary>
        /// Replaces the base menu entirely, since base.ShowGameMenu is never called.
        /// </summary>
        protected override void ShowGameMenu() {
            // Recording is stopped before quitting so that it does not keep running past the quit.
            if (MediaShareController != null) {
                MediaShareController.StopRecording();
            }
			OnQuitMenuItemPressed();
            // Water and lava flow sounds are switched off after the quit call.
            PlayerController.PlayWaterFlowSound(false);
            PlayerController.PlayLavaFlowSound(false);
        }

	}
}
