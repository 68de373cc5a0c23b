namespace Planet.Tools.NGUIExtensions
{
    /// <summary>
    /// A widget's top and bottom anchor offsets as designed, so that it can be moved away from a
    /// banner and back. A stretched widget gives up only the banner's edge; another one moves whole.
    /// </summary>
    public class OriginalAnchor
    {
        private readonly UIRect _rect;
        private readonly bool _stretch;
        private readonly int _top;
        private readonly int _bottom;

        public OriginalAnchor(UIRect rect, bool stretch)
        {
            _rect = rect;
            _stretch = stretch;
            _top = rect.topAnchor.absolute;
            _bottom = rect.bottomAnchor.absolute;
        }

        public void Offset(OffsetDirection direction, int pixels)
        {
            int top = direction == OffsetDirection.Top ? -pixels : 0;
            int bottom = direction == OffsetDirection.Bottom ? pixels : 0;
            _rect.topAnchor.absolute = _top + (_stretch ? top : top + bottom);
            _rect.bottomAnchor.absolute = _bottom + (_stretch ? bottom : top + bottom);
            _rect.UpdateAnchors();
        }
    }
}
