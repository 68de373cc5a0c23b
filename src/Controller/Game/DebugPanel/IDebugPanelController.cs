/*
 * A view controller for a debug panel whose placement is set from a Unity Transform.
 */
using Planet.Controller;
using UnityEngine;

namespace Planet.Controller.Game.DebugPanel
{
    public interface IDebugPanelController : IViewController
    {
        void SetAnchor(Transform transform);
    }
}
