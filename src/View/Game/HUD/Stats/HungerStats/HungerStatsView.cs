/*
 * Shows the food points as a plain number in the child label, set through SetFoodPoints. Its
 * object comes from the hunger stats prefab under the HUD path, and no range is checked, so a
 * negative value shows with its minus sign.
 */
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.Stats.HungerStats
{
    /// <summary>
    /// The player's food points.
    /// </summary>
    public class HungerStatsView : View, IHungerStatsView
    {
        [Specify("Label")]
        private UILabel _label;

        public HungerStatsView([Resource("Prefabs/View/Game/HUD/Stats/HungerStats", ScenePath = "UI Root/Game/HUD")] TestableGameObject obj)
            : base(obj)
        {
        }

        public void SetFoodPoints(int foodPoints)
        {
            _label.text = foodPoints.ToString();
        }
    }
}
