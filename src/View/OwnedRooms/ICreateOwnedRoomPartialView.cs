/*
 * Contract for a partial view that is shown with a pRoom and an edit flag, and that raises Saved
 * with a pRoom.
 */
using Planet.View.Shared.DropDown;
using protocol;
using System;
using Uniject;
using Uniject.Interface;
namespace Planet.View.OwnedRooms
{
	public interface ICreateOwnedRoomPartialView : IView, ITestableComponent, IReleasable
	{
		event Action<pRoom> Saved;
		/// <summary>
		/// The drop-down parameter is optional and defaults to null.
		/// </summary>
		void CloseDropDowns(DropDown<string> activeDropDown = null);
		void SetTemplateItem(int id, ITemplateListItem templateListItem);
		void Show(pRoom room, bool edit);
	}
}
