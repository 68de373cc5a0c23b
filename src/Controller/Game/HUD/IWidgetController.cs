/*
 * A view controller around an NGUI UIWidget that raises Ready, reports a dead-area Rect, and can
 * be anchored to a widget or an advanced anchor and scaled.
 */
using Planet.Tools.NGUIExtensions;
using System;
using UnityEngine;

namespace Planet.Controller.Game.HUD
{
    public interface IWidgetController : IViewController
    {
        event Action Ready;

        Rect DeadArea { get; }
        UIWidget Widget { get; }

        void SetAnchor(AnchorAdvanced anchorAdvanced);
        void SetAnchor(UIWidget parent);
        void SetScale(float scale);
    }
}
