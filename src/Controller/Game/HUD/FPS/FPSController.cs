/*
 * Shows a frame rate counter. On each Update of the event service it writes the rate of the last
 * frame to the view, and it lets callers anchor the counter's widget.
 */
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.HUD.FPS;
using Uniject.Impl;
using UnityEngine;

namespace Planet.Controller.Game.HUD.FPS
{
    /// <summary>
    /// Shows the frame rate of the last frame while the counter is shown.
    /// </summary>
    public class FPSController : ViewController, IFPSController
    {
        private readonly IFPSView _view;

        public FPSController(IFPSView view, IUnityEventService unityEventService) : base(view)
        {
            _view = view;
            unityEventService.Update += UnityEventServiceOnUpdate;
        }

        public UISprite Widget
        {
            get { return _view.Widget; }
        }

        public void SetAnchor(AnchorAdvanced anchorAdvanced)
        {
            _view.Widget.SetAnchor(anchorAdvanced);
        }

        private void UnityEventServiceOnUpdate()
        {
            // A zero deltaTime would divide by zero, so such a frame leaves the last value shown.
            // For example, a deltaTime of 0.02 gives 1/0.02 = 50.
            if (IsShown && Time.deltaTime > 0)
            {
                _view.SetFps(Mathf.RoundToInt(1 / Time.deltaTime));
            }
        }
    }
}
