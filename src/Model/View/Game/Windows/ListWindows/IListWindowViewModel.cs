/*
 * The contract shared by list window view models: items are pairs of a string and an object,
 * values can be checked with IsValid, and the model can be reset.
 */
namespace Planet.Model.View.Game.Windows.ListWindows
{
    using System.Collections.Generic;

    using Tools;

    public interface IListWindowViewModel
    {
        List<Couple<string, object>> Items { get; }

        bool IsValid(object value);

        void Reset();
    }
}
