/*
 * Slider-based comics view that adds a settable text for the count label.
 */
using Planet.View.ProgressBar;

namespace Planet.View.MainMenu.Comics
{
    internal interface IComicsView : ISliderView
    {
        void SetCountLabelText(string text);
    }
}
