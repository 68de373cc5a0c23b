using Planet.View.Shared.Windows.DialogWindow;

namespace Planet.View.Shared.Windows.SliderWindow
{
    /// <summary>
    /// A dialog for picking a number within a range, with the price of the chosen number.
    /// </summary>
    public interface ISliderWindowView : IDialogWindowView
    {
        int Value { get; }

        void SetValues(int minValue, int maxValue, int currentValue, long price);
    }
}
