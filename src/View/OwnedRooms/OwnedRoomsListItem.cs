/*
 * Draws a row for browsing other rooms, showing a lock sprite exactly when the `Room` model denies
 * join access.
 */
using Planet.Enums;
using Planet.Model.View.OwnedRooms;
using Uniject;
using Uniject.Impl;
using UnityEngine;
using Planet.Enums.View;

namespace Planet.View.OwnedRooms
{
	internal class OwnedRoomsListItem : OwnedRoomsListItemBase
	{
		[Specify("LockSprite")]
		private UISprite _lockSprite;

		public OwnedRoomsListItem([Resource("Prefabs/View/OwnedRooms/OwnedRoomsListItem")]TestableGameObject obj
								, [Resource("Fonts/TTF/Arial")]Font unityFont, [Resource("Fonts/MolotFont")] UIFont nguiFont) : base(obj, unityFont, nguiFont)
		{
		}

		public override void Initialize(ITransform parent, string name, string text, object value, FontType fontType, UIScrollView uiScrollView, int itemsWidth = int.MinValue)
		{
			base.Initialize(parent, name, text, value, fontType, uiScrollView, itemsWidth);
            var room = (Room)value;
			_lockSprite.cachedGameObject.SetActive(!room.JoinAccess);
		}
	}
}
