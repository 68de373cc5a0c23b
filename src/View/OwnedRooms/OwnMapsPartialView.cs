/*
 * Shows the player's own maps as a list with a Create button that raises `CreateButtonClicked`.
 * `Show` empties the list before the view appears, and `SetContents` later fills it from a view
 * model. The list's header label shows an empty-state message only when the model has no items.
 */
using System;
using Planet.Enums;
using Planet.Model.View.OwnedRooms;
using Planet.Service.Localization;
using Planet.Tools.NGUIExtensions;
using Planet.View.Game.Windows.ListWindows.ItemsList;
using Uniject;
using Uniject.Impl;

namespace Planet.View.OwnedRooms
{
	internal class OwnMapsPartialView : View, IOwnMapsPartialView
	{
		[Specify("CreateButton")]
		private UIButtonAdv _createButton;

		[Specify("List")]
		private IOwnedRoomsItemsList<IOwnMapsListItem> _list;
		

		public OwnMapsPartialView(TestableGameObject obj, ILocalizationService localizationService) : base(obj, localizationService)
		{
			_createButton.Clicked += CreateButtonOnClicked;
			// Starts blank. This view owns the label text, because the list's `Initialize` leaves
			// it untouched for the own-maps filter.
			_list.Label.text = string.Empty;
		}

		public IOwnedRoomsItemsList<IOwnMapsListItem> List
		{
			get { return _list; }
		}

		public override void Show()
		{
			// Clears the old rows on every show, which also starts the list's spinner until
			// `SetContents` supplies new data.
			_list.PutAll();
			base.Show();
		}

		public event Action CreateButtonClicked;

		public void SetContents(IOwnedRoomsItemsListViewModel model)
		{
			// A model with zero items shows the localized empty message; any items clear it.
			_list.Label.text = model.Items.Count == 0 ? LangResources.Common.EmptyHere : string.Empty;
			_list.Initialize(model);
		}

		private void CreateButtonOnClicked()
		{
			OnCreateButtonClicked();
		}

		protected override void UpdateLocalization()
		{
			_createButton.Label.text = LangResources.OwnedRooms.Create;
			base.UpdateLocalization();
		}

		private void OnCreateButtonClicked()
		{
			var handler = CreateButtonClicked;
			if (handler != null)
				handler();
		}
	}
}
