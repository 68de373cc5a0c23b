using System;
using System.Collections.Generic;
using Planet.Tools.NGUIExtensions;
using Planet.View.Shared.DropDown.DropDownItem;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.DropDown
{
    /// <summary>
    /// A button that shows the chosen text and opens or closes the list of choices; a click on a
    /// choice reports its value.
    /// </summary>
    public class DropDown<T> : TestableComponent
    {
        [Specify("Button")]
        private UIButtonAdv _button;

        [Specify("Items")]
        private UIGrid _items;

        [Specify("Button/Label")]
        private UILabel _label;

        public DropDown(TestableGameObject obj) : base(obj)
        {
            _button.Clicked += ButtonOnClicked;
            ItemsTransform = new UnityTransform(_items.gameObject);
        }

        public event Action<T> Clicked;

        /// <summary>
        /// Raised with the new state when the button opens or closes the list.
        /// </summary>
        public event Action<bool> DropDownStateChanged;

        public bool Active
        {
            get { return _button.isEnabled; }
            set { _button.isEnabled = value; }
        }

        public ITransform ItemsTransform { get; private set; }

        public Color LabelColor
        {
            get { return _label.color; }
        }

        public void Close()
        {
            SetOpen(false);
        }

        /// <summary>
        /// Opens the list of choices above or below the button.
        /// </summary>
        public void Initialize(List<IDropDownItem<T>> items, UIPopupList.Position position)
        {
            foreach (IDropDownItem<T> item in items)
            {
                item.Clicked += OnClicked;
            }
            _items.arrangement = UIGrid.Arrangement.Vertical;
            _items.Reposition();
            float offset = position == UIPopupList.Position.Above ? _items.cellHeight * items.Count : -_label.height;
            ItemsTransform.LocalPosition = new Vector3(0f, offset, 0f);
        }

        public void Update(T value, string text)
        {
            _label.text = text;
        }

        protected virtual void SetOpen(bool open)
        {
            _items.gameObject.SetActive(open);
        }

        private void ButtonOnClicked()
        {
            bool open = !_items.gameObject.activeSelf;
            SetOpen(open);
            var handler = DropDownStateChanged;
            if (handler != null)
                handler(open);
        }

        private void OnClicked(T value)
        {
            var handler = Clicked;
            if (handler != null)
                handler(value);
        }
    }
}
