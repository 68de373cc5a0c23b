/*
 * Draws one row in the player's own-maps list, adding edit and delete buttons that raise the base
 * row's `Clicked` with their own action. Initialization casts the row value to `Room` to show days
 * until expiry and the localized game type, which is wrapped in NGUI colour markup.
 */
using System;
using Planet.Enums;
using Planet.Model.View.OwnedRooms;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;

namespace Planet.View.OwnedRooms
{
    internal class OwnMapsListItem : OwnedRoomsListItemBase, IOwnMapsListItem
    {
        [Specify("EditButton")]
        private UIButtonAdv _editButton;

        [Specify("DeleteButton")]
        private UIButtonAdv _deleteButton;

        [Specify("Inner/ExpiresLabel")]
        private UILabel _expiresLabel;

        [Specify("Inner/TypeLabel")]
        private UILabel _typeLabel;

        public OwnMapsListItem([Resource("Prefabs/View/OwnedRooms/OwnMapsListItem")]TestableGameObject obj
                , [Resource("Fonts/TTF/Arial")]Font unityFont, [Resource("Fonts/MolotFont")] UIFont nguiFont) : base(obj, unityFont, nguiFont)
        {
            // Each button raises the row's `Clicked` event with its own action, separate from the
            // Join action of a plain row click.
            _editButton.Clicked += () => OnClicked(OwnedRoomsAction.Edit);
            _deleteButton.Clicked += () => OnClicked(OwnedRoomsAction.Delete);
        }

        public override void Initialize(ITransform parent, string name, string text, object value, FontType fontType, UIScrollView uiScrollView, int itemsWidth = int.MinValue)
        {
            base.Initialize(parent, name, text, value, fontType, uiScrollView, itemsWidth);
            // The value must be a `Room`; anything else throws `InvalidCastException` here and in
            // the base class.
            var room = (Room) value;
            _expiresLabel.text = string.Format("{0}: {1} {2}", LangResources.OwnedRooms.Expire, room.DaysTillExpiration, LangResources.Common.Days);
            _typeLabel.text = string.Format("{0}: [c][065515FF]{1}[/c]", LangResources.OwnedRooms.Type,
                    room.GameType.ToLocalizedString());
        }
    }
}
