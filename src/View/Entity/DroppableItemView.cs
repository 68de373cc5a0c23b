using Planet.Model.Entity;

namespace Planet.View.Entity
{
	/// <summary>
	/// The view of a dropped item; its art is not shipped, so it only holds the item.
	/// </summary>
	public class DroppableItemView : IDroppableItemView
	{
		public DroppableItemView(IDroppableItem droppableItem)
		{
			DroppableItem = droppableItem;
		}

		public IDroppableItem DroppableItem { get; private set; }
	}
}
