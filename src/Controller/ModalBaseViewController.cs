/*
 * Makes a screen controller modal. ShowView ignores nonStackable: it shows the view and pushes the
 * controller onto the modal stack instead of the view stack. Hide and Close both take it off the
 * modal stack. Close does this before the base close removes it from the view stack and raises
 * Closed.
 */
using Planet.Controller.Shared.AdsTools;
using Planet.View;

namespace Planet.Controller
{
    /// <summary>
    /// A modal window: shown over the top screen without hiding it, and taking escape first.
    /// </summary>
    public abstract class ModalBaseViewController : InteractableViewController, IModalBaseViewController
    {
        private readonly IModalViewStack _modalViewStack;

        protected ModalBaseViewController(IViewStack viewStack, IModalView view, IModalViewStack modalViewStack,
            IAdsToolsController adsToolsController) : base(viewStack, adsToolsController, view)
        {
            _modalViewStack = modalViewStack;
        }

        public override void ShowView(bool nonStackable)
        {
            View.Show();
            _modalViewStack.PushModal(this);
        }

        public override void Hide()
        {
            base.Hide();
            _modalViewStack.RemoveModal(this);
        }

        public override void Close(bool forcibly = false)
        {
            _modalViewStack.RemoveModal(this);
            base.Close(forcibly);
        }
    }
}
