/*
 * Adds nothing to IViewController; it only gives the hunger stats controller its own type.
 */
namespace Planet.Controller.Game.HUD.Stats.HungerStats
{
    public interface IHungerStatsController : IViewController
    {
    }
}
