/*
 * Declares an interactable options contract with Show variants that take an in-game flag and,
 * optionally, an item to highlight or a group to select. Closed reports an OptionsItemType and a
 * bool.
 */
namespace Planet.Controller.Shared.Options
{
    using System;
    using Planet.Enums.View;

    public interface IOptionsController : IInteractableViewController
    {
        event Action<OptionsItemType, bool> Closed;

        void Show(bool inGame);

        void Show(bool inGame, OptionsItemType option);

        void ShowAndHighlightItem(OptionsItemType itemType, bool inGame = false);

        /// <summary>
        /// Unlike ShowAndHighlightItem, this method defaults inGame to true.
        /// </summary>
        void ShowAndSelectGroup(OptionsGroupType groupType, bool inGame = true);
    }
}
