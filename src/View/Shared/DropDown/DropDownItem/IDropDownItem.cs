using System;
using Uniject;
using UnityEngine;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    /// <summary>
    /// One choice of a drop-down; a click reports its value.
    /// </summary>
    public interface IDropDownItem<T>
    {
        event Action<T> Clicked;

        void Initialize(ITransform parent, T value, string text, Color labelColor);
    }
}
