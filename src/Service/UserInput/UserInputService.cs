/*
 * Relays escape: the constructor subscribes to the keyboard input service's EscapePressed, and
 * each time that fires this class raises its own EscapePressed.
 */
using System;

namespace Planet.Service.UserInput
{
    /// <summary>
    /// Passes on the keyboard's escape.
    /// </summary>
    public class UserInputService : IUserInputService
    {
        public UserInputService(IKeyboardInputService keyboardInputService)
        {
            keyboardInputService.EscapePressed += KeyboardInputServiceOnEscapePressed;
        }

        public event Action EscapePressed;

        public void Disable()
        {
        }

        private void KeyboardInputServiceOnEscapePressed()
        {
            // Reads the event once, so the null check and the call see the same delegate.
            Action handler = EscapePressed;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
