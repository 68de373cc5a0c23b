/*
 * Contract for the owned-rooms window view. It exposes a create/edit room partial view and an
 * own-maps partial view as properties, next to setters for list content, list state and window
 * state. ItemClicked has the same pRoom-and-action signature as the list's Clicked event.
 */
using Planet.Enums;
using Planet.Model.View.OwnedRooms;
using Planet.View.Shared.DropDown;
using protocol;
using System;
using Uniject;
using Uniject.Interface;
namespace Planet.View.OwnedRooms
{
	public interface IOwnedRoomsView : IOffsettableView, IInteractableView, IView, ITestableComponent, IReleasable
	{
		event Action<pRoom, OwnedRoomsAction> ItemClicked;
		event Action<OwnedRoomWindowState> StateSet;
		ICreateOwnedRoomPartialView CreateOwnedRoomPartialView
		{
			get;
		}
		IOwnMapsPartialView OwnMapsPartialView
		{
			get;
		}
		/// <summary>
		/// Takes the same view model type as IOwnMapsPartialView.SetContents, plus a filter.
		/// </summary>
		void SetListsContent(IOwnedRoomsItemsListViewModel roomItemsModel, OwnedRoomsFilter filter);
		void SetListsState(bool friendsListEnabled);
		void SetState(OwnedRoomWindowState state);
		/// <summary>
		/// Its parameters match ICreateOwnedRoomPartialView.Show.
		/// </summary>
		void ShowCreateRoomWindow(pRoom room, bool edit);
		void ShowOwnMapsPartial();
	}
}
