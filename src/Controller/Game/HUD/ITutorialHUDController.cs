/*
 * HUD operations a tutorial calls on: blinking the craft button, inventory, workbench slots,
 * joystick, jump and sneak buttons, blocking the HUD or its craft and inventory windows, showing
 * goal text, and raising SkipTutorialClicked from a skip button set up by InitializeSkipButton.
 */
using Planet.Controller;
using System;

namespace Planet.Controller.Game.HUD
{
    public interface ITutorialHUDController : ISurvivalHUDController, IHUDController
    {
        event Action SkipTutorialClicked;

        bool IsToolboxShowing { get; }

        void BlinkCraftButton();
        void BlinkInventory();
        /// <summary>
        /// index selects the workbench slot, and selected is a separate flag for that slot.
        /// </summary>
        void BlinkWorkbenchSlot(int index, bool selected);
        void BlockCraftWindowShow(bool value);
        void BlockHUD();
        void BlockInventoryShow(bool value);
        void DisposeAllOutline();
        void HideHudBlinking();
        void Reset();
        void SetCurrentRecipeId(int itemid);
        void ShowGoalComplete();
        void ShowGoalDescription(string description);
        void ShowHudBlinking();
        void StopBlinking();
        void StopBlinkingInventory();
        void UnblockHUD();
        void ProcessF3ButtonPressed();

        void BlinkJoystick();
        void BlinkJumpButtons();
        void BlinkSneakButton();

        void InitializeSkipButton();
    }
}
