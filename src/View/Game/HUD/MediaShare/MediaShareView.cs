/*
 * A media share view built from its HUD prefab; it has no behaviour of its own and only hands out
 * the child named Widget through Widget.
 */
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.MediaShare
{
    /// <summary>
    /// The media share widget: its button area.
    /// </summary>
    public class MediaShareView : View, IMediaShareView
    {
        [Specify("Widget")]
        private UIWidget _widget;

        public MediaShareView([Resource("Prefabs/View/Game/HUD/MediaShare", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj)
            : base(obj)
        {
        }

        public UIWidget Widget
        {
            get { return _widget; }
        }
    }
}
