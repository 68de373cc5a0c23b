/*
 * Holds the three input texts of a multiple input window along with the error state defined by
 * that window's controller.
 */
namespace Planet.Model.View.Windows
{
    using Controller.MultipleInputWindow;

    public interface IMultipleInputWindowViewModel
    {
        string FirstInputText { get; }

        string SecondInputText { get; }

        string ThirdInputText { get; }

        MultipleInputWindowController.Errors Errors { get; }

        /// <summary>
        /// Sets all four values at once. If errors is left out, it defaults to Errors.Ok.
        /// </summary>
        void Initialize(
            string firstInputText,
            string secondInputText,
            string thirdInputText,
            MultipleInputWindowController.Errors errors = MultipleInputWindowController.Errors.Ok);
    }
}
