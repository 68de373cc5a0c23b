/*
 * Tracks screen controllers and modal window controllers in two lists whose last element is the
 * top. Pushing a screen hides the previous top, and removing the top shows the next one down. The
 * top screen is told on every modal push and again once the last modal is removed. The escape key
 * goes to the top modal if there is one, otherwise to the top screen.
 */
using System.Collections.Generic;
using Planet.Controller;
using Planet.Service;

namespace Planet.View
{
    /// <summary>
    /// Keeps the shown screens and modal windows in order and hands the escape key to the topmost.
    /// </summary>
    public class ViewStack : IViewStack, IModalViewStack
    {
        private readonly List<InteractableViewController> _views = new List<InteractableViewController>();
        private readonly List<InteractableViewController> _modals = new List<InteractableViewController>();

        public ViewStack(IKeyboardInputService keyboardInputService)
        {
            keyboardInputService.EscapePressed += OnEscapePressed;
        }

        public void Push(InteractableViewController controller, bool nonStackable)
        {
            InteractableViewController top = Top(_views);
            // Pushing the current top again is a no-op, so it is neither hidden nor re-added.
            if (top == controller)
            {
                return;
            }
            if (top != null)
            {
                top.Hide();
            }
            // A non-stackable screen replaces the others: closing it shows none of them again.
            if (nonStackable)
            {
                _views.Clear();
            }
            // Removing first keeps each controller in the list once and moves an existing one to
            // the top, e.g. [A, B, C] with B pushed becomes [A, C, B].
            _views.Remove(controller);
            _views.Add(controller);
        }

        public void Remove(InteractableViewController controller)
        {
            bool wasTop = Top(_views) == controller;
            _views.Remove(controller);
            InteractableViewController top = Top(_views);
            // Only removing the top reveals the screen below; removing a buried screen changes
            // nothing visible.
            if (wasTop && top != null)
            {
                top.ShowView(false);
            }
        }

        public void PushModal(InteractableViewController window)
        {
            _modals.Remove(window);
            _modals.Add(window);
            InteractableViewController top = Top(_views);
            if (top != null)
            {
                top.OnModalWindowShown();
            }
        }

        public void RemoveModal(InteractableViewController window)
        {
            // Unknown windows are ignored, so removing the same window twice cannot notify the
            // screen twice.
            if (!_modals.Remove(window))
            {
                return;
            }
            InteractableViewController top = Top(_views);
            if (_modals.Count == 0 && top != null)
            {
                top.OnModalWindowClosed();
            }
        }

        private void OnEscapePressed()
        {
            InteractableViewController top = Top(_modals) ?? Top(_views);
            if (top != null)
            {
                top.PressEscape();
            }
        }

        private static InteractableViewController Top(List<InteractableViewController> list)
        {
            return list.Count == 0 ? null : list[list.Count - 1];
        }
    }
}
