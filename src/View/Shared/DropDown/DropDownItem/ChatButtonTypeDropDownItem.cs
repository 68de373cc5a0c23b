/*
 * Drop-down choice for ChatButtonType values, built from the shared drop-down item prefab; its
 * behaviour is inherited from DropDownItem.
 */
using Planet.Enums.View;
using Uniject;
using Uniject.Impl;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    public class ChatButtonTypeDropDownItem : DropDownItem<ChatButtonType>, IChatButtonTypeDropDownItem
    {
        public ChatButtonTypeDropDownItem([Resource("Prefabs/View/Shared/DropDown/DropDownItem")] TestableGameObject obj) : base(obj)
        {
        }
    }
}
