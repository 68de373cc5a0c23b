/*
 * Input window with three named inputs and a neutral button; it can be cleared, set up through a
 * Configuration value and bound to a multiple-input view model.
 */
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.Windows.InputWindow;

namespace Planet.View.Shared.Windows.MultipleInputWindow
{
    public interface IMultipleInputWindowView : IInputWindowView
    {
        UIInputAdvanced FirstInput { get; }
        UIButtonAdv NeutralButton { get; }
        UIInputAdvanced SecondInput { get; }
        UIInputAdvanced ThirdInput { get; }

        void Clear();
        void SetConfiguration(MultipleInputWindowView.Configuration configuration);
        void SetModel(Model.View.Windows.IMultipleInputWindowViewModel model);
    }
}
