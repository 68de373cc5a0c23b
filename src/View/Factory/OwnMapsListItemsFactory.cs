/*
 * Specializes ListItemFactory for IOwnMapsListItem and hands the Ninject kernel straight to the
 * base.
 */
using Planet.View.OwnedRooms;
using Ninject;

namespace Planet.View.Factory
{
	internal class OwnMapsListItemsFactory : ListItemFactory<IOwnMapsListItem>
	{
		public OwnMapsListItemsFactory(IKernel kernel) : base(kernel)
		{
		}
	}
}
