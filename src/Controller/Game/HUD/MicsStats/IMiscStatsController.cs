/*
 * Declares a widget contract that adds an entry keyed by MiscStatsType with a long time value, and
 * removes it by type alone.
 */
namespace Planet.Controller.Game.HUD.MicsStats
{
    using Planet.Enums.View;

    public interface IMiscStatsController : IWidgetController, IViewController
    {
        void Add(MiscStatsType type, long time);

        void Remove(MiscStatsType type);
    }
}
