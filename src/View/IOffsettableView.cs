using Planet.Tools.NGUIExtensions;

namespace Planet.View
{
    /// <summary>
    /// A view that moves its anchors aside for an ad banner.
    /// </summary>
    public interface IOffsettableView : IInteractableView
    {
        void SetOffset(OffsetDirection offsetDirection, int pixels);
    }
}
