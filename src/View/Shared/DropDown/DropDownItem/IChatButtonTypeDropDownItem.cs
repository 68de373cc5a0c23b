/*
 * Combines the drop-down item, pooling and runtime-instantiation contracts for ChatButtonType
 * choices.
 */
using Planet.Enums.View;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    public interface IChatButtonTypeDropDownItem : IDropDownItem<ChatButtonType>, IPoolable, IRuntimeInstantiatedItem
    {
    }
}
