/*
 * Declares no members; the dropped item and TNT item views extend it.
 */
namespace Planet.View.Entity
{
	public interface IMapEntityView
	{
	}
}
