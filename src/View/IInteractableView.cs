using System;

namespace Planet.View
{
    /// <summary>
    /// A view that the user leaves with escape or its back button.
    /// </summary>
    public interface IInteractableView : IView
    {
        event Action EscapePressed;
    }
}
