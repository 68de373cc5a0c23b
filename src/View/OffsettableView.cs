using System.Collections.Generic;
using Planet.Service.Localization;
using Planet.Tools.NGUIExtensions;
using Uniject;

namespace Planet.View
{
    /// <summary>
    /// An interactable view whose anchors, as GetOriginalAnchors names them, are moved by the banner's
    /// height on the banner's side; a zero offset puts them back where they were.
    /// </summary>
    public abstract class OffsettableView : InteractableView, IOffsettableView
    {
        private List<OriginalAnchor> _originalAnchors;

        protected OffsettableView(TestableGameObject obj, ILocalizationService localizationService) : base(obj, localizationService)
        {
        }

        public void SetOffset(OffsetDirection offsetDirection, int pixels)
        {
            if (_originalAnchors == null)
            {
                _originalAnchors = GetOriginalAnchors(offsetDirection);
            }
            foreach (OriginalAnchor anchor in _originalAnchors)
            {
                anchor.Offset(offsetDirection, pixels);
            }
        }

        protected abstract List<OriginalAnchor> GetOriginalAnchors(OffsetDirection offsetDirection);
    }
}
