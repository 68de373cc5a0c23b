/*
 * Each Initialize first returns all items to the factory's pool. It then takes one item per view
 * model entry and lets the subclass subscribe to it. Each item is set up under the grid, and the
 * grid is laid out once at the end.
 */
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.Model.View.Game.Windows.ListWindows;
using Planet.Tools;
using Planet.Tools.Pool;
using Planet.View.Factory;
using Planet.View.Game.Shared.ListItem;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;

namespace Planet.View.Game.Windows.ListWindows.ItemsList
{
    /// <summary>
    /// Lays the items out on the grid of its scroll view, named and labelled by the view model's
    /// texts.
    /// </summary>
    public abstract class ItemsList<T, TViewModel> : TestableComponent, IItemsList<T, TViewModel> where T : IListItem, IPoolable where TViewModel : IListWindowViewModel
    {
        [Specify("ScrollView/Grid")]
        private UIGrid _grid;

        [Specify("ScrollView")]
        private UIScrollView _scrollView;

        private readonly IListItemFactory<T> _listItemFactory;

        protected ItemsList(TestableGameObject obj, IListItemFactory<T> listItemFactory) : base(obj)
        {
            _listItemFactory = listItemFactory;
        }

        /// <summary>
        /// Replaces the items shown by the view model's items.
        /// </summary>
        public virtual void Initialize(TViewModel viewModel, bool resetPosition = true)
        {
            // Returns every item from the last call first, so reused items replace the old ones
            // instead of adding to them.
            _listItemFactory.PutAll();
            // Wraps the grid's object as the parent, so every item lands in the grid.
            var parent = new UnityTransform(_grid.gameObject);
            foreach (Couple<string, object> item in viewModel.Items)
            {
                T listItem = _listItemFactory.Create();
                // Called before Initialize, each time an item is handed out.
                SubscribeListItem(listItem);
                // First serves as both object name and label text, and Second is the value: an
                // entry ("Sword", 3) gives an item named and labelled "Sword" whose
                // GetValue<int>() returns 3.
                listItem.Initialize(parent, item.First, item.First, item.Second, FontType.Unity, _scrollView);
            }
            // Run once, after all items are parented, so the grid lays out the full set.
            _grid.Reposition();
            // Passing false keeps the current scroll offset.
            if (resetPosition)
                _scrollView.ResetPosition();
        }

        public virtual void PutAll()
        {
            _listItemFactory.PutAll();
        }

        public virtual IList<IReleasable> Release()
        {
            Obj.Destroy();
            return new List<IReleasable>();
        }

        protected abstract void SubscribeListItem(T listItem);
    }
}
