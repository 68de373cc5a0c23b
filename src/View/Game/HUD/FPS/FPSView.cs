/*
 * A frame rate counter whose object comes from the FPS prefab under the HUD path; SetFps writes
 * the number into the child label, and Widget returns its background sprite.
 */
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.FPS
{
    /// <summary>
    /// The frame rate counter: a label on a sprite.
    /// </summary>
    public class FPSView : View, IFPSView
    {
        [Specify("Background")]
        private UISprite _widget;

        [Specify("Background/Label")]
        private UILabel _label;

        public FPSView([Resource("Prefabs/View/Game/HUD/FPS", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj)
            : base(obj)
        {
        }

        public UISprite Widget
        {
            get { return _widget; }
        }

        public void SetFps(int fps)
        {
            // Written as is: 59 shows as "59", with no rounding or suffix.
            _label.text = fps.ToString();
        }
    }
}
