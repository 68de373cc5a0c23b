/*
 * The constructor wires the menu button and the chat drop-down to this view's events and gives the
 * drop-down its starting value and text. InitializeChatButton must then be called to fill the
 * drop-down and leave it closed. A pick from the drop-down closes it and is passed on through
 * ChatButtonClicked.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.DropDown;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Game.HUD.TopButtons
{
    /// <summary>
    /// The menu button and the chat button, whose drop-down lists the chat actions, on a shared
    /// background.
    /// </summary>
    internal abstract class TopButtonsView : View, ITopButtonsView
    {
        [Specify("MenuButtons/ChatButton")]
        private DropDown<ChatButtonType> _chatDropDown;

        [Specify("MenuButtons/MenuButton")]
        private UIButtonAdv _menuButton;

        [Specify("MenuButtons")]
        private UIWidget _menuButtonsBackground;

        /// <summary>
        /// The three fields must already be filled here, since handlers are attached to them and
        /// the drop-down is updated in this constructor.
        /// </summary>
        protected TopButtonsView(TestableGameObject obj) : base(obj)
        {
            _menuButton.Clicked += OnMenuButtonClicked;
            _chatDropDown.Clicked += ChatDropDownOnClicked;
            // Gives the drop-down ChatButtonType.Show and the "Chat" text from the "Chat" table
            // before any items are added.
            _chatDropDown.Update(ChatButtonType.Show, LangResources.Get("Chat", "Chat"));
        }

        public event Action<ChatButtonType> ChatButtonClicked;
        public event Action MenuButtonClicked;

        public UIWidget MenuButtonsBackground
        {
            get { return _menuButtonsBackground; }
        }

        public void InitializeChatButton(IDictionary<ChatButtonType, IChatButtonTypeDropDownItem> items)
        {
            var itemsList = new List<IDropDownItem<ChatButtonType>>();
            foreach (var item in items)
            {
                // Each item goes under the drop-down's items transform, labelled by its enum name
                // looked up in the "Chat" table and coloured like the drop-down's label.
                item.Value.Initialize(_chatDropDown.ItemsTransform, item.Key, LangResources.Get(item.Key.ToString(), "Chat"), _chatDropDown.LabelColor);
                itemsList.Add(item.Value);
            }
            // The list keeps the dictionary's enumeration order, and the drop-down opens below its
            // button.
            _chatDropDown.Initialize(itemsList, UIPopupList.Position.Below);
            // Closed after filling, so the drop-down starts shut.
            _chatDropDown.Close();
        }

        private void ChatDropDownOnClicked(ChatButtonType type)
        {
            // Closed before the event is raised, so handlers run with the list already shut.
            _chatDropDown.Close();
            var handler = ChatButtonClicked;
            if (handler != null) handler(type);
        }

        private void OnMenuButtonClicked()
        {
            var handler = MenuButtonClicked;
            if (handler != null) handler();
        }
    }
}
