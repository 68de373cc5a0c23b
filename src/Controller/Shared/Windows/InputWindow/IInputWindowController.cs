using Planet.Controller.Shared.Windows.DialogWindow;

namespace Planet.Controller.Shared.Windows.InputWindow
{
    /// <summary>
    /// A dialog that also takes a typed value.
    /// </summary>
    public interface IInputWindowController : IDialogWindowController
    {
    }
}
