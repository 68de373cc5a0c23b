/*
 * Declares a view controller contract shown at a position with teleport button text and a MapType.
 * Closed reports the button type and a nullable position, so handlers must accept a close without
 * one.
 */
namespace Planet.Controller.Game.Windows.MapWindow
{
    using System;
    using Planet.Enums;
    using Planet.Enums.View;
    using Planet.Tools.Map;

    public interface IMapWindowController : IViewController
    {
        void Show(Vector2i position, string teleportButtonText, MapType mapType);

        event Action<WindowButtonType, Vector2i?> Closed;
    }
}
