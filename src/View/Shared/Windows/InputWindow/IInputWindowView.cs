/*
 * Dialog window with a text input: it exposes the input control and its text, takes validation
 * symbols, and SetParameters adds initial text, a maximum length, focus and font options.
 */
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.Windows.DialogWindow;
using Planet.View.Shared.Windows.MessageWindow;
using UnityEngine;

namespace Planet.View.Shared.Windows.InputWindow
{
    public interface IInputWindowView : IDialogWindowView
    {
        string InputText { get; }
        UIInputAdvanced Input { get; }

        void SetValidationSymbols(params char[] validationSymbols);

        void SetParameters(string windowName, string message, string inputText,
            string positiveButton, string negativeButton, int maxChars = 0, bool focus = false, bool trueTypeFont = false);
    }
}
