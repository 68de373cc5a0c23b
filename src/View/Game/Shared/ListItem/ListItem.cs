/*
 * A base for pooled list items. Initialize parents, names and shows the item, stores its value and
 * sets its label text, font and background width. OnPutToPool clears the value and hides the
 * object, so each reuse needs a fresh Initialize to show it again. Subclasses react to clicks by
 * overriding ButtonOnClicked, which the constructor attaches to the button.
 */
using Planet.Enums.View;
using Planet.Tools.NGUIExtensions;
using Planet.Tools.Pool;
using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Game.Shared.ListItem
{
    /// <summary>
    /// A pooled list item: a button on the item's object, a background and a label in the font
    /// that Initialize names.
    /// </summary>
    public abstract class ListItem : RuntimeInstantiatedItem, IListItem, IPoolable
    {
        [Specify("Background")]
        private UISprite _background;

        [Specify]
        private UIButtonAdv _button;

        [Specify("Label")]
        private UILabel _label;

        /// <summary>
        /// The two fonts come in through the constructor; Initialize picks one by the font type it
        /// is given.
        /// </summary>
        private readonly UIFont _nguiFont;
        private readonly Font _unityFont;
        private object _value;

        protected ListItem(TestableGameObject obj, Font unityFont, UIFont nguiFont) : base(obj)
        {
            _unityFont = unityFont;
            _nguiFont = nguiFont;
            _button.Clicked += ButtonOnClicked;
        }

        protected UISprite Background
        {
            get { return _background; }
        }

        protected UIButtonAdv Button
        {
            get { return _button; }
        }

        /// <summary>
        /// Virtual with a setter, so a subclass can swap in the label that Initialize writes to.
        /// </summary>
        protected virtual UILabel Label
        {
            get { return _label; }
            set { _label = value; }
        }

        public T GetValue<T>()
        {
            // Unboxes the stored value, so asking for another type throws InvalidCastException,
            // and a null value throws when T is a value type.
            return (T)_value;
        }

        /// <summary>
        /// A null text leaves the label to the item; a width other than int.MinValue sizes the
        /// background.
        /// </summary>
        public virtual void Initialize(ITransform parent, string name, string text, object value, FontType fontType, UIScrollView uiScrollView, int itemsWidth = int.MinValue)
        {
            // The base Initialize also activates the object, which undoes the hiding done by
            // OnPutToPool.
            Initialize(parent, name);
            _value = value;
            if (text != null)
                Label.text = text;
            // FontType.Unity sets the true type font; every other font type sets the bitmap font.
            if (fontType == FontType.Unity)
                Label.trueTypeFont = _unityFont;
            else
                Label.bitmapFont = _nguiFont;
            // int.MinValue works as a marker that keeps the background's existing width.
            if (itemsWidth != int.MinValue)
                Background.width = itemsWidth;
        }

        public virtual void OnGetFromPool()
        {
        }

        public virtual void OnPutToPool()
        {
            _value = null;
            // Hidden so a free pooled item stays out of sight until Initialize shows it again.
            Obj.SetActive(false);
        }

        protected virtual void ButtonOnClicked()
        {
        }
    }
}
