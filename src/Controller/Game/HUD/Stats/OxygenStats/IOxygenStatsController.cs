/*
 * This interface is empty; implementers supply no members.
 */
namespace Planet.Controller.Game.HUD.Stats.OxygenStats
{
    public interface IOxygenStatsController
    {
    }
}
