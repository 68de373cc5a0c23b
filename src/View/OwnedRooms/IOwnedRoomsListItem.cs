/*
 * Contract for a pooled, runtime-instantiated list row whose Clicked event passes the row itself
 * and an OwnedRoomsAction.
 */
using Planet.Enums;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Planet.View.Game.Shared.ListItem;
using System;
using Uniject;
using Uniject.Interface;
namespace Planet.View.OwnedRooms
{
	public interface IOwnedRoomsListItem : IListItem, IPoolable, IRuntimeInstantiatedItem, IReleasable, ITestableComponent
	{
		event Action<IOwnedRoomsListItem, OwnedRoomsAction> Clicked;
	}
}
