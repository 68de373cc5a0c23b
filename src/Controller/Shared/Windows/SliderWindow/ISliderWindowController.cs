/*
 * Defines the contract for a modal slider window. Show takes an integer range, a starting value
 * and a price, and Closed reports the pressed button with an integer.
 */
namespace Planet.Controller.Shared.Windows.SliderWindow
{
    public interface ISliderWindowController : Planet.Controller.Shared.Windows.InputWindow.IInputWindowController, IModalBaseViewController, IInteractableViewController, IViewController, Uniject.Interface.IReleasable
    {
        event System.Action<Planet.Enums.View.WindowButtonType, int> Closed;
        void Show(int minValue, int maxValue, int currentValue, long price);
    }
}
