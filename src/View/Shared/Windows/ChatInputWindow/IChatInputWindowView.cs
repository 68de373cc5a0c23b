/*
 * Chat input window whose Closed event reports the button, the entered text and a colour;
 * SetParameters sets the colour and an optional maximum number of characters.
 */
using System;
using Planet.Enums.View;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.InputWindow;
using Planet.View.Shared.Windows.MessageWindow;
using UnityEngine;

namespace Planet.View.Shared.Windows.ChatInputWindow
{
    public interface IChatInputWindowView : IInputWindowView
    {
        event Action<WindowButtonType, string, Color> Closed;

        void SetParameters(Color color, int maxChars = 0);
    }
}
