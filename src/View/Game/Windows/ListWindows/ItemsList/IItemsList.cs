using Planet.Model.View.Game.Windows.ListWindows;
using Planet.Tools.Pool;
using Planet.View.Game.Shared.ListItem;

namespace Planet.View.Game.Windows.ListWindows.ItemsList
{
    /// <summary>
    /// A scrolled list with one pooled item for each item of its view model.
    /// </summary>
    public interface IItemsList<T, in TViewModel> where T : IListItem, IPoolable where TViewModel : IListWindowViewModel
    {
        void Initialize(TViewModel viewModel, bool resetPosition = true);

        /// <summary>
        /// Takes every item back to the pool, leaving the list empty.
        /// </summary>
        void PutAll();
    }
}
