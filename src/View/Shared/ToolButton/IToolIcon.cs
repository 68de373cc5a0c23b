/*
 * Marker interface for tool icons; it declares no members.
 */
namespace Planet.View.Shared.ToolButton
{
	public interface IToolIcon
	{
	}
}
