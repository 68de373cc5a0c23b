/*
 * Declares a view controller contract that exposes an integer CurrentValue, setters for the value
 * and the scale, and its UIWidget.
 */
namespace Planet.Controller.Game.HUD.Stats
{
    public interface IStatsController : IViewController
    {
        int CurrentValue { get; }

        void SetValue(int value);

        void SetScale(int freeSize);

        UIWidget Widget { get; }
    }
}
