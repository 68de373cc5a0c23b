// Stand-in for the media share widget: recording and sharing video is the device's work, which is
// not rebuilt, so the widget never becomes ready to record and reports no action.
using System;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.HUD.MediaShare;
using UnityEngine;

namespace Planet.Controller.Game.HUD.MediaShare
{
    public class MediaShareController : ViewController, IMediaShareController
    {
        private readonly IMediaShareView _view;

        public MediaShareController(IMediaShareView view) : base(view)
        {
            _view = view;
        }

        public event Action<MediaShareAction> ActionPerformed;

        public event Action Ready;

        public Rect DeadArea
        {
            get { return new Rect(); }
        }

        public UIWidget Widget
        {
            get { return _view.Widget; }
        }

        public void SetAnchor(AnchorAdvanced anchorAdvanced)
        {
            _view.Widget.SetAnchor(anchorAdvanced);
        }

        public void SetAnchor(UIWidget parent)
        {
        }

        public void SetScale(float scale)
        {
        }

        public void EnableRecordingVideo()
        {
        }

        public void ResetVideoRecording()
        {
        }

        public void SetOffset(bool enable)
        {
        }

        public void SetParent(Transform cachedTransform)
        {
        }

        public void StopRecording()
        {
        }

        public void Disable()
        {
        }
    }
}
