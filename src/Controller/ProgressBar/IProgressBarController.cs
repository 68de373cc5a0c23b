/*
 * Declares an interactable progress bar contract with an integer value that can be set outright or
 * changed by a difference, plus handling for the escape key and the back button.
 */
namespace Planet.Controller.ProgressBar
{
    public interface IProgressBarController : IInteractableViewController
    {
        int ProgressBarValue { get; set; }

        void Show();

        void SetProgress(int value);

        void ChangeProgress(int diff);

        void ProcessEscapePress(bool state);

        void EnableBackButton(bool value);
    }
}
