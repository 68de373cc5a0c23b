/*
 * Extends the stats contract with a parameterless PlayAnimation call.
 */
namespace Planet.Controller.Game.HUD.Stats
{
    public interface IAnimatingStatsController : IStatsController, IViewController
    {
        void PlayAnimation();
    }
}
