/*
 * Drives the survival HUD. It keeps the top buttons, food points and player handed in, and it
 * builds the media share and frame rate controllers through the view controller factory. Escape
 * and the top menu button both open the game menu. Show puts up the top buttons, the frame rate
 * counter at the subclass's anchor, and the food points; Close takes them down. Release unhooks
 * the input and returns the child controllers so they can be released. Subclasses supply the
 * anchor, the ads types and the store, and raise QuitMenuItemPressed through
 * OnQuitMenuItemPressed.
 */
namespace Planet.Controller.Game.HUD
{
    using System;
    using System.Collections.Generic;
    using Planet.Controller.Entity;
    using Planet.Controller.Game.DebugPanel;
    using Planet.Controller.Game.GameMenu;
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
    using Planet.Controller.Game.HUD.TopButtons;
    using Planet.Controller.Game.Toolbox;
    using Planet.Controller.Shared.TopNotification;
    using Planet.Controller.Store;
    using Planet.Enums;
    using Planet.Model.Options;
    using Planet.Service.EntityPool;
    using Planet.Service.Friendship;
    using Planet.Service.ModalWindowsService;
    using Planet.Service.UserInput;
    using Planet.Tools.NGUIExtensions;
    using Planet.View;
    using Planet.View.Game.HUD.Controls;
    using Planet.View.UIRootInheritor;
    using Uniject.Interface;

    /// <summary>
    /// The HUD of survival play: the top buttons, the frame rate counter and the food points, and
    /// the game menu on escape and on the menu button. The media share widget is built with it.
    /// </summary>
    public abstract class SurvivalHUDController : ISurvivalHUDController
    {
        private readonly IGameMenuController _gameMenuController;
        private readonly IUserInputService _userInputService;

        protected SurvivalHUDController(IViewControllerFactory viewControllerFactory,
            ISurvivalPositionInfoController positionInfoController,
            IUserInputService userInputService,
            ITopButtonsController topButtonsController,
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
            IGameMenuController gameMenuController,
            IHungerStatsController hungerStatsController,
            IStatusEffectsController statusEffectsController,
            IUIRootInheritor uiRootInheritor,
            IEntityPoolService entityPoolService,
            IFriendshipService friendshipService,
            ITopNotificationController topNotificationController)
        {
            TopButtonsController = topButtonsController;
            HungerStatsController = hungerStatsController;
            PlayerController = playerController;
            _gameMenuController = gameMenuController;
            _userInputService = userInputService;
            // These two come from the factory, not from the parameters. Release still returns them
            // with the other children.
            MediaShareController = viewControllerFactory.Get<IMediaShareController>();
            FPSController = viewControllerFactory.Get<IFPSController>();
            // Both inputs lead to the same handler, so the menu opens the same way from either.
            // Both subscriptions are removed in Release.
            _userInputService.EscapePressed += ShowGameMenu;
            TopButtonsController.MenuButtonPressed += ShowGameMenu;
        }

        /// <summary>
        /// This event is raised only through the protected OnQuitMenuItemPressed, which nothing in
        /// this class calls, so it fires only when a subclass calls it.
        /// </summary>
        public event Action QuitMenuItemPressed;

        protected IMediaShareController MediaShareController { get; private set; }

        protected ITopButtonsController TopButtonsController { get; private set; }

        protected IFPSController FPSController { get; private set; }

        protected IHungerStatsController HungerStatsController { get; private set; }

        protected IPlayerController PlayerController { get; private set; }

        protected abstract AdsType EnabledAdsTypes { get; }

        /// <summary>
        /// Where the frame rate counter sits.
        /// </summary>
        protected abstract AnchorAdvanced FPSAnchor { get; }

        protected abstract IStoreController StoreController { get; }

        /// <summary>
        /// Show goes through the virtual ShowMainViews, so a subclass can add views by overriding
        /// it and calling the base.
        /// </summary>
        public void Show()
        {
            ShowMainViews();
        }

        public void Close()
        {
            // Close hides only the three views ShowMainViews shows. The input subscriptions stay
            // in place, so escape and the menu button still open the game menu until Release.
            TopButtonsController.Close();
            FPSController.Close();
            HungerStatsController.Close();
        }

        public IList<IReleasable> Release()
        {
            // Unhooking here stops the input service and the top buttons from calling into a HUD
            // that is being released.
            _userInputService.EscapePressed -= ShowGameMenu;
            TopButtonsController.MenuButtonPressed -= ShowGameMenu;
            // The media share controller is returned for release even though this class never
            // shows or closes it.
            return new List<IReleasable> { MediaShareController, TopButtonsController, FPSController, HungerStatsController };
        }

        protected virtual void ShowMainViews()
        {
            TopButtonsController.ShowView();
            // The anchor is set before the counter is shown so that it appears in place. FPSAnchor
            // is read again on every show.
            FPSController.SetAnchor(FPSAnchor);
            FPSController.ShowView();
            HungerStatsController.ShowView();
        }

        protected virtual void ShowGameMenu()
        {
            // Every escape or menu button press calls ShowView again. What a repeated call does
            // while the menu is already open is left to the menu controller.
            _gameMenuController.ShowView();
        }

        protected void OnQuitMenuItemPressed()
        {
            // Copying the handler first means a listener removed between the null check and the
            // call cannot cause a null invocation.
            Action handler = QuitMenuItemPressed;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
