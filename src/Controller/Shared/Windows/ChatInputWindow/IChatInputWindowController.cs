/*
 * Extends the input window contract with ShowChatInput and a Closed event carrying the button
 * type, a string and a Color.
 */
namespace Planet.Controller.Shared.Windows.ChatInputWindow
{
    using System;
    using Planet.Controller.Shared.Windows.InputWindow;
    using Planet.Enums.View;
    using UnityEngine;

    public interface IChatInputWindowController : IInputWindowController
    {
        event Action<WindowButtonType, string, Color> Closed;

        void ShowChatInput();
    }
}
