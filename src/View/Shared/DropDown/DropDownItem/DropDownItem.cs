using System;
using Planet.Tools.NGUIExtensions;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    /// <summary>
    /// A pooled drop-down choice named after its value, with a label and a button.
    /// </summary>
    public abstract class DropDownItem<T> : RuntimeInstantiatedItem, IDropDownItem<T>, IPoolable
    {
        [Specify]
        private UIButtonAdv _button;

        [Specify("Label")]
        private UILabel _label;

        private T _value;

        protected DropDownItem(TestableGameObject obj) : base(obj)
        {
            _button.Clicked += OnClicked;
        }

        public event Action<T> Clicked;

        public void Initialize(ITransform parent, T value, string text, Color labelColor)
        {
            _value = value;
            _label.text = text;
            _label.color = labelColor;
            Initialize(parent, value.ToString());
        }

        public void OnGetFromPool()
        {
        }

        public void OnPutToPool()
        {
            // A reused item must not report to the drop-down that held it before.
            Clicked = null;
            Obj.SetActive(false);
        }

        private void OnClicked()
        {
            var handler = Clicked;
            if (handler != null)
                handler(_value);
        }
    }
}
