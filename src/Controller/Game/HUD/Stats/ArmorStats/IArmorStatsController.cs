/*
 * Adds to the stats contract a vertical offset chosen by a boolean absorption flag.
 */
namespace Planet.Controller.Game.HUD.Stats.ArmorStats
{
    public interface IArmorStatsController : IStatsController, IViewController
    {
        void SetVerticalOffset(bool isAbsorptionEnabled);
    }
}
