using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Controller.Shared.Windows.MessageWindow;
using Planet.Controller.Shared.Windows.SliderWindow;

namespace Planet.Service.ModalWindowsService
{
    /// <summary>
    /// The shared modal windows that screens show their messages and questions in.
    /// </summary>
    public interface IWindowsService
    {
        IMessageWindowController MessageWindowController { get; }

        IDialogWindowController DialogWindowController { get; }

        ISliderWindowController SliderWindowController { get; }

        void HideOpenedWindows();
    }
}
