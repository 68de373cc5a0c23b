/*
 * Lets callers set the food points that the view shows.
 */
namespace Planet.View.Game.HUD.Stats.HungerStats
{
    public interface IHungerStatsView : IView
    {
        void SetFoodPoints(int foodPoints);
    }
}
