/*
 * Contract for a partial view that exposes a typed list of IOwnMapsListItem entries, takes the
 * owned-rooms list view model as its contents, and raises an event for its create button.
 */
using Planet.Model.View.OwnedRooms;
using System;
using Uniject;
using Uniject.Interface;
namespace Planet.View.OwnedRooms
{
	public interface IOwnMapsPartialView : IView, ITestableComponent, IReleasable
	{
		event Action CreateButtonClicked;
		IOwnedRoomsItemsList<IOwnMapsListItem> List
		{
			get;
		}
		void SetContents(IOwnedRoomsItemsListViewModel model);
	}
}
