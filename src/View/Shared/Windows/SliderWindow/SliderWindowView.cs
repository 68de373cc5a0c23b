/*
 * Keeps an integer typed into an input field inside a range and shows its total price. SetValues
 * stores the bounds and unit price, then passes the starting value through the same clamping as
 * user edits. Each input change is parsed, clamped, written back into the field and multiplied by
 * the unit price.
 */
using Planet.View.Shared.Windows.DialogWindow;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.Windows.SliderWindow
{
    /// <summary>
    /// The number is typed into the value field and kept within the range; the price label shows the
    /// unit price times the number.
    /// </summary>
    public class SliderWindowView : DialogWindowView, ISliderWindowView
    {
        [Specify("Window/Value")]
        private UIInput _input;

        [Specify("Window/Price")]
        private UILabel _priceLabel;

        private int _minValue;
        private int _maxValue;
        private long _price;

        public SliderWindowView([Resource("Prefabs/View/Shared/Windows/SliderWindow", ScenePath = "UI Root/Windows")] TestableGameObject obj)
            : base(obj)
        {
            EventDelegate.Add(_input.onChange, InputOnChange);
        }

        public int Value { get; private set; }

        public void SetValues(int minValue, int maxValue, int currentValue, long price)
        {
            _minValue = minValue;
            _maxValue = maxValue;
            _price = price;
            SetValue(currentValue);
        }

        private void InputOnChange()
        {
            int value;
            // Unparsable text, such as an empty field, falls back to the last accepted Value.
            SetValue(int.TryParse(_input.value, out value) ? value : Value);
        }

        private void SetValue(int value)
        {
            // Example: with a range of 1 to 10, an input of 15 gives 10, and a unit price of 25
            // then shows 250.
            Value = value < _minValue ? _minValue : value > _maxValue ? _maxValue : value;
            _input.value = Value.ToString();
            _priceLabel.text = (_price * Value).ToString();
        }
    }
}
