/*
 * Adds a SetValue overload that takes a highlight flag and a poisoned flag, with isPoisoned
 * defaulting to false.
 */
namespace Planet.Controller.Game.HUD.Stats
{
    public interface IPoisonableStatsController : IAnimatingStatsController, IStatsController, IViewController
    {
        void SetValue(int val, bool highLighted, bool isPoisoned = false);
    }
}
