/*
 * Offsettable spinner view that is set with a title, a number of seconds to wait and optional
 * cancel-button text.
 */
namespace Planet.View.Shared.SpinnerView
{
	public interface ISpinnerView : IOffsettableView
	{
		void SetParameters(string title, long waitSeconds, string cancelButtonText = null);
	}
}
