/*
 * Adds an escape event to the base view: subclasses call OnEscapePressed to raise it, and Release
 * drops every subscriber before the base view unsubscribes from localization and destroys the
 * GameObject.
 */
using System;
using System.Collections.Generic;
using Planet.Service.Localization;
using Uniject;
using Uniject.Interface;

namespace Planet.View
{
    /// <summary>
    /// A view whose back button (or the escape key, through its controller) raises EscapePressed.
    /// </summary>
    public abstract class InteractableView : View, IInteractableView
    {
        protected InteractableView(TestableGameObject obj) : base(obj)
        {
        }

        protected InteractableView(TestableGameObject obj, ILocalizationService localizationService) : base(obj, localizationService)
        {
        }

        public event Action EscapePressed;

        public override IList<IReleasable> Release()
        {
            // Cleared first so no controller keeps getting escape calls from a view whose
            // GameObject is destroyed.
            EscapePressed = null;
            return base.Release();
        }

        protected virtual void OnEscapePressed()
        {
            Action handler = EscapePressed;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
