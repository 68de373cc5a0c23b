/*
 * Declares a view controller contract that exposes a UISprite widget and can be placed with an
 * AnchorAdvanced.
 */
namespace Planet.Controller.Game.HUD.FPS
{
    using Planet.Tools.NGUIExtensions;

    public interface IFPSController : IViewController
    {
        void SetAnchor(AnchorAdvanced anchorAdvanced);

        UISprite Widget { get; }
    }
}
