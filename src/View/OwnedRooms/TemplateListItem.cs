/*
 * Pooled list entry that shows an atlas icon with a selection highlight and forwards its button
 * press as Clicked. Initialize sets the sprite, re-subscribes the button and passes parent and
 * object name to the base Initialize. Returning it to the pool deselects it, and Release drops all
 * Clicked subscribers before the base release.
 */
using System;
using System.Collections.Generic;
using Planet.Tools.NGUIExtensions;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.OwnedRooms
{
    public class TemplateListItem : RuntimeInstantiatedItem, ITemplateListItem
    {
        public event Action Clicked;

        [Specify] private UIButtonAdv _button;

        [Specify] private UISprite _icon;

        [Specify("Selection")] private UISprite _selection;
        private const string UnknownSpriteName = "Unknown";

        public TemplateListItem([Resource("Prefabs/View/OwnedRooms/TemplateListItem")] TestableGameObject obj) :
            base(obj)
        {
        }

        public void OnGetFromPool()
        {
        }

        public void OnPutToPool()
        {
            // A reused item starts with its highlight off.
            Select(false);
        }

        public override IList<IReleasable> Release()
        {
            // Cleared first so a released item holds no reference to earlier handlers.
            Clicked = null;
            return base.Release();
        }

        public void Initialize(ITransform parent, string spriteName, string objName)
        {
            // A name the atlas has no sprite for shows the Unknown sprite instead.
            _icon.spriteName = _icon.atlas.GetSprite(spriteName) == null ? UnknownSpriteName : spriteName;

            // Removed first, so a pooled item initialized again still raises Clicked once a press.
            _button.Clicked -= OnClicked;
            _button.Clicked += OnClicked;
            Initialize(parent, objName);
        }

        public void Select(bool value)
        {
            _selection.enabled = value;
        }

        private void OnClicked()
        {
            var handler = Clicked;
            if (handler != null) handler();
        }
    }
}
