/*
 * Fills the dialog view with a localized title, a message and two button captions, then shows it
 * as a modal window. Every way out runs through ViewOnClosed. The view's Closed event passes in
 * the button that was pressed, and escape counts as Negative. The window closes first, and then
 * this class's Closed event reports the button. That event hides the base one, so the base Closed
 * still fires on close but carries no button.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Shared.AdsTools;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools.Map;
using Planet.View;
using Planet.View.Shared.Windows.DialogWindow;
using Uniject.Interface;

namespace Planet.Controller.Shared.Windows.DialogWindow
{
    /// <summary>
    /// Shows a localized question with a positive and a negative button; escape counts as the
    /// negative one.
    /// </summary>
    public class DialogWindowController : ModalBaseViewController, IDialogWindowController
    {
        private readonly IDialogWindowView _view;

        public DialogWindowController(IViewStack viewStack, IDialogWindowView view, IModalViewStack modalViewStack,
            IAdsToolsController adsToolsController) : base(viewStack, view, modalViewStack, adsToolsController)
        {
            _view = view;
            _view.Closed += ViewOnClosed;
        }

        public new event Action<WindowButtonType> Closed;

        public void ShowDeleteOwnedRoomDialog()
        {
            Show(LangResources.OwnedRooms.Name, LangResources.Windows.DeleteRoom);
        }

        public void ShowInsufficientFundsDialog(long missingCoins)
        {
            // missingCoins fills format placeholder {0} of the localized text.
            Show(LangResources.Windows.Error, string.Format(LangResources.Windows.InsufficientFundsStore, missingCoins));
        }

        public void ShowSuccessfullChunkRentDialog()
        {
            // Unlike the other dialogs, this one's buttons read Ok and the chunk list caption
            // instead of Yes and No.
            _view.SetParameters(LangResources.ChunkRent.RentChunk, LangResources.Windows.ChunkRented,
                LangResources.Windows.Ok, LangResources.ChunkRent.ChunkList);
            ShowView();
        }

        public void ShowTeleportToChunkDialog(Vector2i chunkPosition)
        {
            // The chunk's X and Z fill format placeholders {0} and {1}.
            Show(LangResources.ChunkRent.RentChunk, string.Format(LangResources.Windows.TeleportToChunk, chunkPosition.X, chunkPosition.Z));
        }

        public override IList<IReleasable> Release()
        {
            _view.Closed -= ViewOnClosed;
            Closed = null;
            return base.Release();
        }

        protected override void OnEscapePressed()
        {
            // Skips the base handler, which would close the window without reporting a button.
            ViewOnClosed(WindowButtonType.Negative);
        }

        protected virtual void ViewOnClosed(WindowButtonType buttonType)
        {
            // The window is closed before the handlers run, so they see it already removed from
            // both stacks.
            Close();
            Action<WindowButtonType> handler = Closed;
            if (handler != null)
            {
                handler(buttonType);
            }
        }

        private void Show(string windowName, string message)
        {
            _view.SetParameters(windowName, message, LangResources.Windows.Yes, LangResources.Windows.No);
            ShowView();
        }
    }
}
