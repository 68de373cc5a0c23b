/*
 * Base row for owned-room lists that fills visit, like, online and template display from a `Room`
 * value. A click on the row body is reported as Join, and subclasses raise other actions through
 * `OnClicked`. Subscribers are dropped when the row returns to the pool.
 */
using System;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Model.View.OwnedRooms;
using Planet.View.Game.Shared.ListItem;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.OwnedRooms
{
	public abstract class OwnedRoomsListItemBase : ListItem, IOwnedRoomsListItem
	{
		private const string UnknownSpriteName = "Unknown";

        [Specify("Inner/EntriesLabel")]
		private UILabel _entriesLabel;

		[Specify("Inner/LikesLabel")]
		private UILabel _likesLabel;

		[Specify("OnlineLabel")]
		private UILabel _onlineLabel;

		[Specify("TemplateSprite")]
		private UISprite _templateSprite;

		protected OwnedRoomsListItemBase(TestableGameObject obj, Font unityFont, UIFont nguiFont) : base(obj, unityFont, nguiFont)
		{
		}

		public event Action<IOwnedRoomsListItem, OwnedRoomsAction> Clicked;

		public override void Initialize(ITransform parent, string name, string text, object value, FontType fontType, UIScrollView uiScrollView, int itemsWidth = int.MinValue)
		{
			base.Initialize(parent, name, text, value, fontType, uiScrollView, itemsWidth);
            var room = (Room)value;
			// Rooms without join access get a disabled row button.
			Button.isEnabled = room.JoinAccess;
			_entriesLabel.text = string.Format("{0}: {1}", LangResources.OwnedRooms.Entries, room.Visits);
			_likesLabel.text = string.Format("{0}: {1}", LangResources.OwnedRooms.Likes, room.Likes);
			// Falls back to "Unknown" when the atlas has no sprite named after the template id,
			// e.g. template 7 uses sprite "7" only if the atlas contains it.
			_templateSprite.spriteName = _templateSprite.atlas.GetSprite(room.TemplateId.ToString()) == null ? UnknownSpriteName : room.TemplateId.ToString();
			_onlineLabel.text = string.Format("({0})", room.Online);
		}

		public override void OnPutToPool()
		{
			base.OnPutToPool();
			// Pooled rows are reused; clearing subscribers keeps a reused row from notifying the
			// list that subscribed it earlier as well as the new one.
			Clicked = null;
		}

		protected override void ButtonOnClicked()
		{
			OnClicked(OwnedRoomsAction.Join);
		}

		protected void OnClicked(OwnedRoomsAction action)
		{
			var handler = Clicked;
			if (handler != null)
				handler(this, action);
		}
	}
}
