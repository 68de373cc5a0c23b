/*
 * Message window extended with a positive button and a Closed event that reports which window
 * button closed it.
 */
using System;
using Planet.Enums.View;
using Planet.View.Shared.Windows.MessageWindow;

namespace Planet.View.Shared.Windows.DialogWindow
{
    public interface IDialogWindowView : IMessageWindowView
    {
        event Action<WindowButtonType> Closed;

        void SetParameters(string windowName, string messageText, string positiveButton = null, string negativeButton = null);
    }
}
