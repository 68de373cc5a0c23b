/*
 * Lets callers set the shown frame rate and reach its sprite.
 */
namespace Planet.View.Game.HUD.FPS
{
    public interface IFPSView : IView
    {
        UISprite Widget { get; }

        void SetFps(int fps);
    }
}
