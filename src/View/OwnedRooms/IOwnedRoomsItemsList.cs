/*
 * Generic list contract for IOwnedRoomsListItem types, built on IItemsList with the owned-rooms
 * list view model; it adds a UILabel and a Clicked event.
 */
using Planet.Enums;
using Planet.Model.View.OwnedRooms;
using Planet.View.Game.Windows.ListWindows.ItemsList;
using protocol;
using System;
using Uniject;
using Uniject.Interface;
namespace Planet.View.OwnedRooms
{
	public interface IOwnedRoomsItemsList<T> : IItemsList<T, IOwnedRoomsItemsListViewModel>, ITestableComponent, IReleasable where T : IOwnedRoomsListItem
	{
		/// <summary>
		/// The item-level Clicked passes the item, but this event passes a pRoom with the action.
		/// </summary>
		event Action<pRoom, OwnedRoomsAction> Clicked;
		UILabel Label
		{
			get;
		}
	}
}
