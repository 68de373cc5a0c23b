/*
 * String drop-down choice, loaded from the same prefab path as the chat button type item.
 */
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    public class StringDropDownItem : DropDownItem<string>, IStringDropDownItem
    {
        public StringDropDownItem([Resource("Prefabs/View/Shared/DropDown/DropDownItem")] TestableGameObject obj) : base(obj)
        {
        }
    }
}
