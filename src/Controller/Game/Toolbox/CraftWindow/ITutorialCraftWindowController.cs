/*
 * Extends the craft window contract with the craft button transform, a way to set the current
 * recipe by item id, a call to stop the craft group blinking, and a recipe list click event.
 */
namespace Planet.Controller.Game.Toolbox.CraftWindow
{
    using System;
    using Uniject;

    public interface ITutorialCraftWindowController : ICraftWindowController, IToolboxWindowController
    {
        ITransform CraftButton { get; }

        void SetCurrentRecipe(int itemid);

        void StopBlinkCraftGroup();

        event Action<bool> RecipeListItemClicked;
    }
}
