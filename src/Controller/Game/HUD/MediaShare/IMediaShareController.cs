/*
 * Declares a widget and view controller contract that raises ActionPerformed with a
 * MediaShareAction. It also exposes calls to enable, reset and stop video recording, toggle an
 * offset, reparent under a Transform and disable the controller.
 */
namespace Planet.Controller.Game.HUD.MediaShare
{
    using System;
    using Planet.View.Game.HUD.MediaShare;
    using UnityEngine;

    public interface IMediaShareController : IWidgetController, IViewController
    {
        event Action<MediaShareAction> ActionPerformed;

        void EnableRecordingVideo();

        void ResetVideoRecording();

        void SetOffset(bool enable);

        void SetParent(Transform cachedTransform);

        void StopRecording();

        void Disable();
    }
}
