/*
 * Extends the toolbox contract, as a releasable, with a call that deselects a given hotbar
 * IToolButton.
 */
namespace Planet.Controller.Game.Toolbox
{
    using Planet.View.Shared.ToolButton;
    using Uniject.Interface;

    public interface ICreativeToolboxController : IToolboxController, IReleasable
    {
        void DeselectHotbarButton(IToolButton button);
    }
}
