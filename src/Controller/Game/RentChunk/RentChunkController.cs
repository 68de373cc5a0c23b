/*
 * Drives the chunk-rent screen: the view reports clicks, and the controller answers by opening
 * message, dialog and slider windows through the windows service, then raises its own events for
 * whoever owns it. Renting runs from the rent button to a slider for the number of days, then a
 * funds check, then RentChunksClicked with the days and the selected chunk positions. When coins
 * fall short it offers the store or shows a message, and a store trip is recorded in a flag so the
 * next ShowView reopens the slider or repeats the shortfall check. Account updates refresh the
 * price legend and re-show an open slider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Planet.Controller.Shared.AdsTools;
using Planet.Controller.Network;
using Uniject.Interface;
using Planet.Enums;
using Planet.Enums.Thread;
using Planet.Enums.View;
using Planet.Tools;
using Planet.Model.Map;
using Planet.Model.Options;
using Planet.Tools.Map;
using Planet.Service.Store;
using Planet.Service.ModalWindowsService;
using Planet.View;
using Planet.View.RentChunkView;

namespace Planet.Controller.Game.RentChunk
{
    public class RentChunkController : InteractableViewController, IRentChunkController
    {
        private readonly IAccount _account;
        private readonly IConnectionService _connectionService;
        private readonly IOptions _options;
        private readonly ISetupProtocolSettings _setupProtocolSettings;
        private readonly IStoreService _storeService;
        private readonly IThreadController _threadController;
        private readonly IRentChunkView _view;
        private readonly IWindowsService _windowsService;
        /// <summary>
        /// Backing delegate for Closed; OnClosed reads it, and Release clears it.
        /// </summary>
        private Action<RentChunkWindowActionType, Vector2i> _closed;
        /// <summary>
        /// Days last confirmed in the slider. ShowInsufficientFundsMessage multiplies by it,
        /// including the re-check after a store trip; it is 0 until the slider is first confirmed.
        /// </summary>
        private int _daysRent;
        /// <summary>
        /// Set when the user accepts the store offer, then read and cleared by the next ShowView.
        /// </summary>
        private bool _wentToStore;

        public event Action<RentChunkWindowActionType, Vector2i> Closed
        {
            // Adding a handler drops any earlier one, so Closed has at most one subscriber.
            add { _closed = null; _closed += value; }
            remove { _closed -= value; }
        }
        public event Action ChunkListButtonClicked;
        public event Action<long> GotoStoreSelected;
        public event Action<int, List<Vector2i>> RentChunksClicked;

        public RentChunkController(IRentChunkView view, IViewStack viewStack, IOptions options, 
            IWindowsService windowsService, IThreadController threadController, IAccount account,
            IAdsToolsController adsToolsController, IConnectionService connectionService, 
            IStoreService storeService, ISetupProtocolSettings setupProtocolSettings)
            : base(viewStack, adsToolsController, view)
        {
            _view = view;
            _view.RentButtonClicked += ViewOnRentButtonClicked;
            _view.ChunkListButtonClicked += ViewOnChunkListButtonClicked;
            _view.UnavailableChunkClicked += ViewOnUnavailableChunkClicked;
            _view.TeleportToChunk += ViewOnTeleportToChunk;
            _options = options;
            _windowsService = windowsService;
            _threadController = threadController;
            _account = account;
            _account.Updated += AccountOnUpdated;
            _connectionService = connectionService;
            _storeService = storeService;
            _setupProtocolSettings = setupProtocolSettings;
        }

        public override void ShowView(bool nonStackable)
        {
            base.ShowView(nonStackable);
            // After a store trip, a successful purchase reopens the slider. Otherwise the funds
            // are checked again with the stored days, which shows the shortfall again or, if coins
            // now suffice, shows nothing.
            if (_wentToStore)
            {
                _wentToStore = false;
                if (_storeService.LastPurchaseSucceeded)
                {
                    ShowSlider();
                }
                else
                {
                    ShowInsufficientFundsMessage();
                }
            }
        }

        public override IList<IReleasable> Release()
        {
            _account.Updated -= AccountOnUpdated;

            // The owner's handlers are dropped so a released controller raises nothing.
            RentChunksClicked = null;
            ChunkListButtonClicked = null;
            GotoStoreSelected = null;
            _closed = null;
            // The view is appended to the base list so the caller releases it together with the
            // controller.
            IList<IReleasable> releasables = base.Release();
            releasables.Add(_view);
            return releasables;
        }

        public void ProcessRentChunkSucceededEvent()
        {
            UpdateRentPriceLegend();
            // Players who have rented before get a dialog whose Negative button opens the chunk
            // list. First-time renters get a message whose close always opens it.
            if (_options.HadEverRentedChunk)
            {
                _windowsService.DialogWindowController.Closed += SuccessfullChunkRentDialogOnClosed;
                _windowsService.DialogWindowController.ShowSuccessfullChunkRentDialog();
            }
            else
            {
                _windowsService.MessageWindowController.Closed += SuccessfullChunkRentMessageWindowOnClosed;
                _windowsService.MessageWindowController.ShowSuccessfullChunkRentMessage();
            }
        }

        public void RefreshChunkRentability(IChunk chunk)
        {
            // The view update is queued onto the main thread rather than run on the caller's
            // thread.
            _threadController.AddTaskToMainThread(() => _view.SetChunkRentable(chunk), false, TaskType.Default);
        }

        public void Show(Vector2i centralMapChunkPosition, Vector2i playerChunkPosition, float playerRotation, 
            bool restoreSelectedChunks)
        {
            // The view is shown before Init. Init takes its look radius from options and the
            // per-action chunk limit from the protocol settings.
            ShowView();
            _view.Init(centralMapChunkPosition, _options.ChunkletLookRadius, playerChunkPosition, playerRotation,
                restoreSelectedChunks, _setupProtocolSettings.MaxChunksPerRentAction);
            _view.UpdateRentPriceLegend(_account.Coins, false);
        }

        public void UpdateRentPriceLegend()
        {
            // Counts as user activity before the legend is refreshed with the true flag, which the
            // other legend calls do not pass.
            _connectionService.UserActivity();
            _view.UpdateRentPriceLegend(_account.Coins, true);
        }

        public override void Close(bool forcibly = false)
        {
            // Open windows are hidden first. Closed with Close and Vector2i.Zero is raised only on
            // a non-forcible close.
            _windowsService.HideOpenedWindows();
            base.Close(forcibly);
            if (!forcibly)
            {
                OnClosed(RentChunkWindowActionType.Close, Vector2i.Zero);
            }
        }

        private void AccountOnUpdated()
        {
            SLogger.Log(SLogger.LogComponents.GUI, () => "RentCHunk - on account updated. coins: " + _account.Coins);
            _view.UpdateRentPriceLegend(_account.Coins, false);
            // An open slider is shown again; ShowSlider re-subscribes its close handler without
            // doubling it.
            if (_windowsService.SliderWindowController.IsShown)
            {
                ShowSlider();
            }
        }

        private void MessageWindowControllerOnClosed()
        {
            // After the insufficient-funds message, the user goes back to the slider to pick fewer
            // days.
            _windowsService.MessageWindowController.Closed -= MessageWindowControllerOnClosed;
            ShowSlider();
        }

        private void SliderWindowControllerOnClosed(WindowButtonType windowButtonType, int enteredValue)
        {
            _windowsService.SliderWindowController.Closed -= SliderWindowControllerOnClosed;

            // Any button other than Positive ends the flow without raising RentChunksClicked.
            if (windowButtonType != WindowButtonType.Positive)
            {
                return;
            }
            
            // Example: chunks at 10, 20 and 5 coins a day for 7 days cost 245. With 200 coins the
            // shortfall path runs; with 300 coins RentChunksClicked(7, positions) fires.
            _daysRent = enteredValue;
            if (ShowInsufficientFundsMessage())
            {
                return;
            }
            OnRentChunksClicked(_daysRent, _view.SelectedChunks.Select(x => x.Position).ToList());
        }

        private void SuccessfullChunkRentDialogOnClosed(WindowButtonType windowButtonType)
        {
            _windowsService.DialogWindowController.Closed -= SuccessfullChunkRentDialogOnClosed;
            // Only Negative opens the chunk list; any other button just closes the dialog.
            if (windowButtonType == WindowButtonType.Negative)
            {
                ViewOnChunkListButtonClicked();
            }
        }

        private void SuccessfullChunkRentMessageWindowOnClosed()
        {
            _windowsService.MessageWindowController.Closed -= SuccessfullChunkRentMessageWindowOnClosed;
            ViewOnChunkListButtonClicked();
        }
        
        private void ViewOnChunkListButtonClicked()
        {
            _connectionService.UserActivity();
            OnChunkListButtonClicked();
        }

        private void ViewOnRentButtonClicked()
        {
            _connectionService.UserActivity();
            // With nothing selected, a prompt is shown instead of the slider.
            if (_view.SelectedChunks.Count == 0)
            {
                _windowsService.MessageWindowController.ShowSelectRentChunksMessage();
                return;
            }
            ShowSlider();
        }

        private void ViewOnTeleportToChunk(Vector2i chunkPosition)
        {
            SLogger.Log(SLogger.LogComponents.GUI, () => "Minimap TeleportToChunk clicked: " + chunkPosition);

            _windowsService.DialogWindowController.ShowTeleportToChunkDialog(chunkPosition);
            // The handler unsubscribes itself, so a later dialog does not report this chunk again.
            Action<WindowButtonType> teleportDialogOnClosed = null;
            teleportDialogOnClosed = (buttonType) =>
            {
                _windowsService.DialogWindowController.Closed -= teleportDialogOnClosed;
                if (buttonType != WindowButtonType.Positive)
                {
                    return;
                }

                // Calls the base Close directly, skipping this class's HideOpenedWindows and its
                // Close-type event, so the owner receives TeleportToChunk with the chunk position
                // instead.
                base.Close(false);
                OnClosed(RentChunkWindowActionType.TeleportToChunk, chunkPosition);
            };
            _windowsService.DialogWindowController.Closed += teleportDialogOnClosed;
        }

        private void ViewOnUnavailableChunkClicked(ChunkRentStatus chunkRentStatus)
        {
            _connectionService.UserActivity();
            // Statuses without a case show no message, but the legend below is still refreshed.
            switch (chunkRentStatus)
            {
                case ChunkRentStatus.SpawnZone:
                    _windowsService.MessageWindowController.ShowSpawnZoneRentRestrictionError();
                    break;

                case ChunkRentStatus.RentedByOtherPlayer:
                    _windowsService.MessageWindowController.ShowPrivateChunkRestrictionError();
                    break;
                case ChunkRentStatus.NonRentable:
                    _windowsService.MessageWindowController.ShowNonRentableRestrictionError();
                    break;
            }
            _view.UpdateRentPriceLegend(_account.Coins, false);
        }

        protected void OnClosed(RentChunkWindowActionType type, Vector2i position)
        {
            // Copied to a local so a handler removed after the null check is not invoked as null.
            Action<RentChunkWindowActionType, Vector2i> handler = _closed;
            if (handler != null)
            {
                handler(type, position);
            }
        }


        private void OnChunkListButtonClicked()
        {
            Action handler = ChunkListButtonClicked;
            if (handler != null)
            {
                handler();
            }
        }

        private void OnGotoStoreSelected(long price)
        {
            Action<long> handler = GotoStoreSelected;
            if (handler != null)
            {
                handler(price);
            }
        }

        private void OnRentChunksClicked(int days, List<Vector2i> chunks)
        {
            Action<int, List<Vector2i>> handler = RentChunksClicked;
            if (handler != null)
            {
                handler(days, chunks);
            }
        }

        private bool ShowInsufficientFundsMessage()
        {
            // Total price is the selection's daily price summed, times the stored days.
            long price = _view.SelectedChunks.Sum(x => x.DailyRentPrice) * _daysRent;
            if (price > _account.Coins)
            {
                // The store dialog is offered only when the platform store is enabled and the
                // coins store is ready. The dialog shows the shortfall, while the store event
                // carries the full price.
                if (PlatformDependentConstants.StoreEnabled && _storeService.CoinsStoreReady)
                {
                    _windowsService.DialogWindowController.ShowInsufficientFundsDialog(price - _account.Coins);
                    // The handler unsubscribes itself, so a later dialog does not go to the store
                    // or reopen the slider for this shortfall.
                    Action<WindowButtonType> insufficientFundsDialogOnClosed = null;
                    insufficientFundsDialogOnClosed = (buttonType =>
                    {
                        _windowsService.DialogWindowController.Closed -= insufficientFundsDialogOnClosed;
                        switch (buttonType)
                        {
                            case WindowButtonType.Positive:
                                // Marks the store trip so ShowView resumes the rent flow on
                                // return.
                                _wentToStore = true;
                                OnGotoStoreSelected(price);
                                break;
                               
                            default:
                                // Any button other than Positive returns to the slider.
                                ShowSlider();
                                break;
                        }

                    });
                    _windowsService.DialogWindowController.Closed += insufficientFundsDialogOnClosed;
                }
                else
                {
                    // Without a store, closing this message reopens the slider through
                    // MessageWindowControllerOnClosed.
                    _windowsService.MessageWindowController.ShowInsufficientFundsMessage();
                    _windowsService.MessageWindowController.Closed += MessageWindowControllerOnClosed;
                }
                // True tells the caller the shortfall was handled and renting must stop.
                return true;
            }
            return false;
        }

        private void ShowSlider()
        {
            // Subscribed before showing so a close straight from Show is still handled; removed
            // first so a slider shown again while open still reports once.
            _windowsService.SliderWindowController.Closed -= SliderWindowControllerOnClosed;
            _windowsService.SliderWindowController.Closed += SliderWindowControllerOnClosed;
            // On underground builds this is 1; otherwise it equals MaxChunkRentDays, the second
            // argument. With a MaxChunkRentDays of 30, for example, the arguments are 1, 30, 30.
            int minSliderValue = Constants.IsUndergroundBuild ? 1 : _setupProtocolSettings.MaxChunkRentDays;
            // The last argument is the combined daily price of all selected chunks.
            _windowsService.SliderWindowController.Show(1, _setupProtocolSettings.MaxChunkRentDays, minSliderValue,
                _view.SelectedChunks.Sum(x => x.DailyRentPrice));
        }
    }
}
