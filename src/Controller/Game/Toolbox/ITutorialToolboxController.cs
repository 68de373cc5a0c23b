/*
 * Extends the survival toolbox contract with transforms for the craft button, the in-window craft
 * button and the inventory button. It also adds a lookup for workbench slot transforms by index,
 * toggles for the armor and status effects buttons, and calls to stop blinking.
 */
namespace Planet.Controller.Game.Toolbox
{
    using System;
    using Planet.Enums.View;
    using Uniject;
    using Uniject.Interface;

    public interface ITutorialToolboxController : ISurvivalToolboxController, IToolboxController, IReleasable
    {
        /// <summary>
        /// Has the same signature as ITutorialCraftWindowController.RecipeListItemClicked.
        /// </summary>
        event Action<bool> RecipeListItemClicked;

        event Action<SurvivalInventoryWindowButtonType> ToolboxShowing;

        ITransform CraftButton { get; }

        ITransform CraftButtonInCraftWindow { get; }

        ITransform InventoryButton { get; }

        void EnableArmorButton(bool value);

        void EnableStatusEffectsButton(bool value);

        ITransform GetWorkbenchSlotTransform(int slot);

        void SetCurrentRecipeId(int itemid);

        void StopBlinkCraftGroup();

        void StopBlinking();
    }
}
