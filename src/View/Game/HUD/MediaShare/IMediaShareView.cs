/*
 * Exposes the media share widget; declares nothing else for callers.
 */
namespace Planet.View.Game.HUD.MediaShare
{
    public interface IMediaShareView : IView
    {
        UIWidget Widget { get; }
    }
}
