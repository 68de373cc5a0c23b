/*
 * Extends the dialog window contract with two specific dialogs, one of which takes a ttlValue
 * string. A Closed event reports the button type and a bool.
 */
namespace Planet.Controller.Shared.Windows.DialogCheckboxWindow
{
    using System;
    using Planet.Controller.Shared.Windows.DialogWindow;
    using Planet.Enums.View;

    public interface IDialogCheckboxWindowController : IDialogWindowController
    {
        event Action<WindowButtonType, bool> Closed;

        void ShowSpawnZoneSurvivalRestrictionDialog();

        void ShowChangesRollbackDialog(string ttlValue);
    }
}
