/*
 * Extends a view controller with a Closed event, modal-window shown and closed notices, a
 * non-stackable show, and hiding.
 */
using System;
using Uniject.Interface;

namespace Planet.Controller
{
    public interface IInteractableViewController : IViewController, IReleasable
    {
        event Action Closed;

        void OnModalWindowClosed();

        void OnModalWindowShown();

        void ShowView(bool nonStackable);

        void Hide();
    }
}
