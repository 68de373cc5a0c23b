using Planet.Model.Entity;

namespace Planet.View.Entity
{
	/// <summary>
	/// Shows a dropped item lying on the map.
	/// </summary>
	public interface IDroppableItemView : IMapEntityView
	{
		IDroppableItem DroppableItem { get; }
	}
}
