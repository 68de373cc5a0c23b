/*
 * Declares no members, so implementing it asks for nothing.
 */
namespace Planet.View.Game.Toolbox.StatusEffectsWindow.Components
{
	public interface IStatusEffectsListItem
	{
	}
}
