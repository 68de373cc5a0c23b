/*
 * Declares the message window's entry points, one per message. In MessageWindowController each of
 * them shows fixed localized text; the benchmark message also fills in a range and an average
 * frame rate.
 */
using System;
using Planet.Tools.Map;

namespace Planet.Controller.Shared.Windows.MessageWindow
{
    /// <summary>
    /// The one-button message window; Closed tells that it was dismissed.
    /// </summary>
    public interface IMessageWindowController : IModalBaseViewController
    {
        void ShowBenchmarkMessage(int range, float averageFps);

        void ShowInsufficientFundsMessage();

        void ShowInvalidRoomNameMessage();

        void ShowNonRentableRestrictionError();

        void ShowPrivateChunkRestrictionError();

        void ShowRoomLimitExceededMessage();

        void ShowSelectRentChunksMessage();

        void ShowSpawnZoneRentRestrictionError();

        void ShowSuccessfullChunkRentMessage();
    }
}
