/*
 * Holds the three shared modal window controllers passed in at construction and exposes each one
 * read-only. HideOpenedWindows walks all three through their common modal base interface and hides
 * those that report IsShown, leaving closed ones alone.
 */
using Planet.Controller;
using Planet.Controller.Shared.Windows.DialogWindow;
using Planet.Controller.Shared.Windows.MessageWindow;
using Planet.Controller.Shared.Windows.SliderWindow;

namespace Planet.Service.ModalWindowsService
{
    /// <summary>
    /// Holds one of each shared window and hides those that are open.
    /// </summary>
    public class WindowsService : IWindowsService
    {
        public WindowsService(IMessageWindowController messageWindowController, IDialogWindowController dialogWindowController,
            ISliderWindowController sliderWindowController)
        {
            MessageWindowController = messageWindowController;
            DialogWindowController = dialogWindowController;
            SliderWindowController = sliderWindowController;
        }

        public IMessageWindowController MessageWindowController { get; private set; }

        public IDialogWindowController DialogWindowController { get; private set; }

        public ISliderWindowController SliderWindowController { get; private set; }

        public void HideOpenedWindows()
        {
            // The array is typed as IModalBaseViewController, so each controller type must extend
            // that interface. A null controller would throw when IsShown is read.
            foreach (IModalBaseViewController window in new IModalBaseViewController[] { MessageWindowController, DialogWindowController, SliderWindowController })
            {
                // Checking IsShown first means Hide is called only on windows that are open.
                if (window.IsShown)
                {
                    window.Hide();
                }
            }
        }
    }
}
