using Planet.Tools.NGUIExtensions;

namespace Planet.Controller.Shared.AdsTools
{
    /// <summary>
    /// The ads shown around the screens: where a banner sits and how tall it is.
    /// </summary>
    public interface IAdsToolsController
    {
        OffsetDirection BannerDirection { get; }

        int BannerHeight { get; }
    }
}
