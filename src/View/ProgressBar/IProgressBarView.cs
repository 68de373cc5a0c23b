/*
 * Slider view with an integer progress setter and a back-button toggle.
 */
namespace Planet.View.ProgressBar
{
	public interface IProgressBarView : ISliderView
	{
		void SetProgress(int value);
		void EnableBackButton(bool value);
	}
}
