using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.View.Shared.DropDown.DropDownItem;

namespace Planet.View.Game.HUD.TopButtons
{
    public interface ITopButtonsView : IView
    {
        event Action<ChatButtonType> ChatButtonClicked;
        event Action MenuButtonClicked;

        UIWidget MenuButtonsBackground { get; }

        /// <summary>
        /// Places the items in the chat button's drop-down, each labelled with its button type.
        /// </summary>
        void InitializeChatButton(IDictionary<ChatButtonType, IChatButtonTypeDropDownItem> items);
    }
}
