/*
 * Adds no members to the map entity view it extends.
 */
namespace Planet.View.Entity
{
	public interface ITNTItemView : IMapEntityView
	{
	}
}
