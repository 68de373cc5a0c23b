/*
 * Ties a screen's controller to the view stack. ShowView pushes the controller onto the stack
 * before showing the view. Close closes the view, then removes the controller from the stack, then
 * raises Closed unless the close was forced. The view's EscapePressed event goes to
 * OnEscapePressed, which closes by default. Release has to undo that subscription and drop
 * Closed's handlers before the base release runs.
 */
using System;
using System.Collections.Generic;
using Planet.Controller.Shared.AdsTools;
using Planet.View;
using Uniject.Interface;

namespace Planet.Controller
{
    /// <summary>
    /// A screen on the view stack: showing it hides the screen below, closing it shows that screen
    /// again, and escape (or the view's back button) closes it.
    /// </summary>
    public abstract class InteractableViewController : ViewController, IInteractableViewController
    {
        private readonly IViewStack _viewStack;
        private readonly IInteractableView _view;

        protected InteractableViewController(IViewStack viewStack, IAdsToolsController adsToolsController, IInteractableView view)
            : base(view)
        {
            _viewStack = viewStack;
            AdsToolsController = adsToolsController;
            _view = view;
            _view.EscapePressed += OnEscapePressed;
        }

        public event Action Closed;

        protected IAdsToolsController AdsToolsController { get; private set; }

        public override void ShowView()
        {
            // The plain show always asks for a stackable push.
            ShowView(false);
        }

        public virtual void ShowView(bool nonStackable)
        {
            _viewStack.Push(this, nonStackable);
            base.ShowView();
        }

        public virtual void Hide()
        {
            View.Close();
        }

        public override void Close(bool forcibly = false)
        {
            base.Close(forcibly);
            _viewStack.Remove(this);
            // A forced close reports nothing.
            if (!forcibly)
            {
                OnClosed();
            }
        }

        public virtual void OnModalWindowShown()
        {
        }

        public virtual void OnModalWindowClosed()
        {
        }

        public override IList<IReleasable> Release()
        {
            // Unsubscribing stops a released view from calling back into this controller.
            _view.EscapePressed -= OnEscapePressed;
            Closed = null;
            return base.Release();
        }

        /// <summary>
        /// Lets code in the same assembly act as if escape were pressed, so overrides of
        /// OnEscapePressed run too.
        /// </summary>
        internal void PressEscape()
        {
            OnEscapePressed();
        }

        protected virtual void OnEscapePressed()
        {
            Close();
        }

        private void OnClosed()
        {
            // The delegate is copied first, so a handler that unsubscribes between the check and
            // the call cannot leave it null.
            Action handler = Closed;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
