using Planet.Controller.Shared.AdsTools;
using Planet.View;

namespace Planet.Controller
{
    /// <summary>
    /// A screen that makes room for the ad banner, where one is shown, each time it is shown.
    /// </summary>
    public abstract class OffsettableViewController : InteractableViewController
    {
        private readonly IOffsettableView _view;

        protected OffsettableViewController(IViewStack viewStack, IAdsToolsController adsToolsController, IOffsettableView view)
            : base(viewStack, adsToolsController, view)
        {
            _view = view;
        }

        public override void ShowView(bool nonStackable)
        {
            base.ShowView(nonStackable);
            _view.SetOffset(AdsToolsController.BannerDirection, AdsToolsController.BannerHeight);
        }
    }
}
