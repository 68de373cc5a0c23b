/*
 * Extends the toolbox window contract with Show for a CraftRecipeType, a view refresh and a
 * WorkbenchIsOpen flag.
 */
namespace Planet.Controller.Game.Toolbox.CraftWindow
{
    using Planet.Enums;

    public interface ICraftWindowController : IToolboxWindowController
    {
        void Show(CraftRecipeType craftRecipeType);

        void UpdateView(bool enableCraftButton = false);

        bool WorkbenchIsOpen { get; }
    }
}
