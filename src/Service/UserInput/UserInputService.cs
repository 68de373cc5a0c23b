using System;

namespace Planet.Service.UserInput
{
    /// <summary>
    /// Passes on the keyboard's escape; Disable takes the player's own input away.
    /// </summary>
    public class UserInputService : IUserInputService
    {
        public UserInputService(IKeyboardInputService keyboardInputService)
        {
            IsEnabled = true;
            keyboardInputService.EscapePressed += KeyboardInputServiceOnEscapePressed;
        }

        public event Action EscapePressed;

        public bool IsEnabled { get; private set; }

        public void Disable()
        {
            IsEnabled = false;
        }

        private void KeyboardInputServiceOnEscapePressed()
        {
            Action handler = EscapePressed;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
