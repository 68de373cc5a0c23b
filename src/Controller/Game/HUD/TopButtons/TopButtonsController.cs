/*
 * Controls the HUD's top buttons. Its constructor subscribes to the view's menu and chat clicks
 * and builds the chat drop-down, with one pooled item per ChatButtonType value. Clicks are
 * re-raised as MenuButtonPressed and ChatButtonPressed. Release unsubscribes, calls the factory's
 * PutAll and hands the view back with the base releasables.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.View.Factory;
using Planet.View.Game.HUD.TopButtons;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject.Interface;

namespace Planet.Controller.Game.HUD.TopButtons
{
    /// <summary>
    /// Fills the chat button's drop-down with one item per ChatButtonType and reports the pressed
    /// menu and chat buttons.
    /// </summary>
    internal abstract class TopButtonsController : ViewController, ITopButtonsController
    {
        private readonly IPoolableFactory<IChatButtonTypeDropDownItem> _dropDownItemFactory;
        private ITopButtonsView _view;

        protected TopButtonsController(ITopButtonsView view, IPoolableFactory<IChatButtonTypeDropDownItem> dropDownItemFactory) : base(view)
        {
            _view = view;
            _dropDownItemFactory = dropDownItemFactory;
            // Both subscriptions are removed in Release; the view is kept until then.
            _view.MenuButtonClicked += OnMenuButtonPressed;
            _view.ChatButtonClicked += OnChatButtonPressed;
            var items = new Dictionary<ChatButtonType, IChatButtonTypeDropDownItem>();
            // Enum.GetValues returns every declared value, so a new ChatButtonType gets its
            // drop-down item without other changes. Two names sharing one value would be listed
            // twice and make Dictionary.Add throw on the duplicate key.
            foreach (ChatButtonType type in Enum.GetValues(typeof(ChatButtonType)))
            {
                items.Add(type, _dropDownItemFactory.Create());
            }
            // The view receives the whole map at once, after every item exists.
            _view.InitializeChatButton(items);
        }

        public event Action<ChatButtonType> ChatButtonPressed;
        public event Action MenuButtonPressed;

        public UIWidget MenuButtonsBackground
        {
            get { return _view.MenuButtonsBackground; }
        }

        public override IList<IReleasable> Release()
        {
            _view.MenuButtonClicked -= OnMenuButtonPressed;
            _view.ChatButtonClicked -= OnChatButtonPressed;
            // The drop-down items are not added to the returned list; the factory's PutAll is
            // called here, before the base and the view are released.
            _dropDownItemFactory.PutAll();
            IList<IReleasable> releasables = base.Release();
            releasables.Add(_view);
            // After this, MenuButtonsBackground reads a null view, so Release must be the last
            // call.
            _view = null;
            return releasables;
        }

        private void OnChatButtonPressed(ChatButtonType type)
        {
            var handler = ChatButtonPressed;
            if (handler != null) handler(type);
        }

        private void OnMenuButtonPressed()
        {
            var handler = MenuButtonPressed;
            if (handler != null) handler();
        }
    }
}
