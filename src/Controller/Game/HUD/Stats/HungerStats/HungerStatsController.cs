/*
 * Shows the food points of the player controller in its view, reading them each time the view is
 * shown.
 */
using Planet.Controller.Entity;
using Planet.View.Game.HUD.Stats.HungerStats;

namespace Planet.Controller.Game.HUD.Stats.HungerStats
{
    /// <summary>
    /// Shows the player's food points.
    /// </summary>
    public class HungerStatsController : ViewController, IHungerStatsController
    {
        private readonly IPlayerController _playerController;
        private readonly IHungerStatsView _view;

        public HungerStatsController(IHungerStatsView view, IPlayerController playerController) : base(view)
        {
            _view = view;
            _playerController = playerController;
        }

        public override void ShowView()
        {
            // The value is read only here, so a later change to FoodPoints appears only at the
            // next ShowView.
            _view.SetFoodPoints(_playerController.FoodPoints);
            base.ShowView();
        }
    }
}
