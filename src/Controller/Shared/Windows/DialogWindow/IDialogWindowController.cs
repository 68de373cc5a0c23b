using System;
using Planet.Enums.View;
using Planet.Tools.Map;

namespace Planet.Controller.Shared.Windows.DialogWindow
{
    /// <summary>
    /// The two-button dialog; Closed reports the button that closed it.
    /// </summary>
    public interface IDialogWindowController : IModalBaseViewController
    {
        new event Action<WindowButtonType> Closed;

        void ShowDeleteOwnedRoomDialog();

        void ShowInsufficientFundsDialog(long missingCoins);

        void ShowSuccessfullChunkRentDialog();

        void ShowTeleportToChunkDialog(Vector2i chunkPosition);
    }
}
