/*
 * Base contract for toolbox windows: an interactable view controller with a parameterless
 * Initialize.
 */
namespace Planet.Controller.Game.Toolbox.CraftWindow
{
    public interface IToolboxWindowController : IInteractableViewController
    {
        void Initialize();
    }
}
