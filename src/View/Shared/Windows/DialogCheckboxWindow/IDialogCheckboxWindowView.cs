/*
 * Dialog window with a checkbox: SetParameters adds checkbox text to the dialog fields, and Value
 * exposes the checkbox state.
 */
using Planet.View.Shared.Windows.DialogWindow;

namespace Planet.View.Shared.Windows.DialogCheckboxWindow
{
	public interface IDialogCheckboxWindowView : IDialogWindowView
	{
		void SetParameters(string windowName, string messageText, string checkboxText, string positiveButton = null, string negativeButton = null);
		bool Value { get; }
	}
}
