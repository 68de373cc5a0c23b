/*
 * Declares a view controller contract that is set up with text, animation seconds defaulting to 0
 * and an anchor defaulting to null, and that raises Clicked.
 */
namespace Planet.Controller.Shared.RandomButton
{
    using System;
    using Planet.Tools.NGUIExtensions;

    public interface IRandomButtonController : IViewController
    {
        void SetParameters(string text, int animationSeconds = 0, AnchorAdvanced anchorAdvanced = null);

        event Action Clicked;
    }
}
