/*
 * Turns each named message into a title and body taken from LangResources and shows them in the
 * single-button message view as a modal window. Every public method goes through Show, which sets
 * the view's text before ShowView, so the view is filled before it appears. Closing comes from the
 * base classes: escape closes the window, and Closed reports this without a button type.
 */
using Planet.Controller.Shared.AdsTools;
using Planet.Enums;
using Planet.View;
using Planet.View.Shared.Windows.MessageWindow;

namespace Planet.Controller.Shared.Windows.MessageWindow
{
    /// <summary>
    /// Shows one localized message with an OK button; the button or escape closes it.
    /// </summary>
    public class MessageWindowController : ModalBaseViewController, IMessageWindowController
    {
        private readonly IMessageWindowView _view;

        public MessageWindowController(IViewStack viewStack, IMessageWindowView view, IModalViewStack modalViewStack,
            IAdsToolsController adsToolsController) : base(viewStack, view, modalViewStack, adsToolsController)
        {
            _view = view;
        }

        public void ShowBenchmarkMessage(int range, float averageFps)
        {
            // range and averageFps fill format placeholders {0} and {1}; the localized text
            // decides how the frame rate is printed.
            Show(LangResources.Windows.Benchmark, string.Format(LangResources.Windows.BenchmarkResult, range, averageFps));
        }

        public void ShowInsufficientFundsMessage()
        {
            Show(LangResources.Windows.Error, LangResources.Windows.InsufficientFunds);
        }

        public void ShowInvalidRoomNameMessage()
        {
            Show(LangResources.Windows.Error, LangResources.Windows.InvalidRoomName);
        }

        public void ShowNonRentableRestrictionError()
        {
            Show(LangResources.Windows.Error, LangResources.Windows.NonRentableChunk);
        }

        public void ShowPrivateChunkRestrictionError()
        {
            Show(LangResources.Windows.Error, LangResources.Windows.PrivateChunk);
        }

        public void ShowRoomLimitExceededMessage()
        {
            Show(LangResources.Windows.Error, LangResources.Windows.RoomLimitExceeded);
        }

        public void ShowSelectRentChunksMessage()
        {
            // Like ShowSuccessfullChunkRentMessage, this uses the chunk rent heading instead of
            // the error heading.
            Show(LangResources.ChunkRent.RentChunk, LangResources.Windows.SelectRentChunks);
        }

        public void ShowSpawnZoneRentRestrictionError()
        {
            Show(LangResources.Windows.Error, LangResources.Windows.SpawnZoneChunk);
        }

        public void ShowSuccessfullChunkRentMessage()
        {
            Show(LangResources.ChunkRent.RentChunk, LangResources.Windows.ChunkRented);
        }

        private void Show(string windowName, string message)
        {
            _view.SetParameters(windowName, message);
            // ShowView resolves to the modal override, so the window goes onto the modal stack and
            // leaves the screen below visible.
            ShowView();
        }
    }
}
