using Uniject;
using Uniject.Impl;
using UnityEngine;

namespace Planet.View.Shared.DropDown
{
    /// <summary>
    /// A drop-down whose arrow points down while closed and up while open.
    /// </summary>
    public class ArrowDropDown<T> : DropDown<T>
    {
        [Specify("Button/Arrow")]
        private UISprite _arrow;

        public ArrowDropDown(TestableGameObject obj) : base(obj)
        {
        }

        protected override void SetOpen(bool open)
        {
            base.SetOpen(open);
            _arrow.cachedTransform.localScale = new Vector3(1f, open ? -1f : 1f, 1f);
        }
    }
}
