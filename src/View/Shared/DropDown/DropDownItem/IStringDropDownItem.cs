/*
 * Pooled, runtime-instantiated drop-down item contract for string values.
 */
using Planet.Tools.Pool;
using Planet.View.Game.Shared;

namespace Planet.View.Shared.DropDown.DropDownItem
{
    public interface IStringDropDownItem : IDropDownItem<string>, IPoolable, IRuntimeInstantiatedItem
    {
    }
}
