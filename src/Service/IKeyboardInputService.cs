/*
 * Keyboard input that can be enabled, disabled or locked. It raises EscapePressed and is told
 * whether a new block is selected.
 */
namespace Planet.Service
{
    using System;

    public interface IKeyboardInputService
    {
        bool Lock { get; set; }

        event Action EscapePressed;

        void Enable();

        void Disable();

        void SetIsNewBlockSelected(bool isNewBlock);
    }
}
