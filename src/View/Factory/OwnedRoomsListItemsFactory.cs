/*
 * Specializes ListItemFactory for IOwnedRoomsListItem and hands the Ninject kernel straight to the
 * base.
 */
using Planet.View.OwnedRooms;
using Ninject;

namespace Planet.View.Factory
{
	internal class OwnedRoomsListItemsFactory : ListItemFactory<IOwnedRoomsListItem>
	{
		public OwnedRoomsListItemsFactory(IKernel kernel) : base(kernel)
		{
		}
	}
}
