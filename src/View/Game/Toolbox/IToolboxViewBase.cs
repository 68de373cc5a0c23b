/*
 * Declares no members, so implementing it asks for nothing.
 */
namespace Planet.View.Game.Toolbox
{
    public interface IToolboxViewBase
    {
    }
}
