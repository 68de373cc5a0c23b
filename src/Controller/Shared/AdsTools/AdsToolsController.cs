using Planet.Tools.NGUIExtensions;

namespace Planet.Controller.Shared.AdsTools
{
    /// <summary>
    /// Stand-in for the ad service, which is not rebuilt: it shows no ad, so no banner takes room.
    /// </summary>
    public class AdsToolsController : IAdsToolsController
    {
        public OffsetDirection BannerDirection
        {
            get { return OffsetDirection.None; }
        }

        public int BannerHeight
        {
            get { return 0; }
        }
    }
}
