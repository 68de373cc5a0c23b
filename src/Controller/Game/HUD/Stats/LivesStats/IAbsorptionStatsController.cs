/*
 * An empty interface, with no members to implement.
 */
namespace Planet.Controller.Game.HUD.Stats.LivesStats
{
    public interface IAbsorptionStatsController
    {
    }
}
