/*
 * Keeps a list of owned-room rows whose header text is chosen by the view model's filter. A
 * spinner runs from `PutAll` until the next `Initialize`. Each row's `Clicked` is forwarded as the
 * row's underlying `pRoom` together with the action the row reported.
 */
using System;
using Planet.Enums;
using Planet.Model.View.OwnedRooms;
using Planet.View.Factory;
using Planet.View.Game.Shared.ListItem;
using Planet.View.Game.Windows.ListWindows.ItemsList;
using Planet.View.Shared.SpinnerView;
using protocol;
using Uniject;
using Uniject.Impl;

namespace Planet.View.OwnedRooms
{
	public class OwnedRoomsItemsList<T> : ItemsList<T, IOwnedRoomsItemsListViewModel>, IOwnedRoomsItemsList<T> where T : IOwnedRoomsListItem
	{
		[Specify("Label")]
		private UILabel _label;
		[Specify("Spinner")]
		private ISpinner _spinner;

		public OwnedRoomsItemsList(TestableGameObject obj, IListItemFactory<T> listItemFactory) : base(obj, listItemFactory)
		{
			_spinner.Stop();
		}

		public UILabel Label
		{
			get { return _label; }
		}

		public event Action<pRoom, OwnedRoomsAction> Clicked;

		public override void Initialize(IOwnedRoomsItemsListViewModel viewModel, bool resetPosition = true)
		{
			// The own-maps filter leaves the label alone; an unrecognised filter value throws
			// before any rows are built.
			switch (viewModel.Filter)
			{
				case OwnedRoomsFilter.OwnMaps:
					break;
				case OwnedRoomsFilter.Friends:
					_label.text = LangResources.OwnedRooms.FriendsFilter;
					break;
				case OwnedRoomsFilter.ByLikes:
					_label.text = LangResources.OwnedRooms.TopByLikes;
					break;
				case OwnedRoomsFilter.ByOnline:
					_label.text = LangResources.OwnedRooms.TopByOnline;
					break;
				case OwnedRoomsFilter.Newest:
					_label.text = LangResources.OwnedRooms.Newest;
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
			base.Initialize(viewModel, resetPosition);
			_spinner.Stop();
		}

		/// <summary>
		/// Starts the spinner before clearing, so it stays visible until `Initialize` repopulates
		/// the list.
		/// </summary>
		public override void PutAll()
		{
			_spinner.Start();
		    base.PutAll();
		}

		protected virtual void OnClicked(IOwnedRoomsListItem item, OwnedRoomsAction action)
		{
			var handler = Clicked;
			if (handler != null)
				handler(item.GetValue<Room>().PRoom, action);
		}

		protected override void SubscribeListItem(T listItem)
		{
			listItem.Clicked += OnClicked;
		}
	}
}
