using Ninject;
using Planet.Tools.Pool;
using Planet.View.Game.Shared.ListItem;

namespace Planet.View.Factory
{
    /// <summary>
    /// The pool of one list's items, built through the kernel.
    /// </summary>
    public class ListItemFactory<T> : PoolableFactory<T>, IListItemFactory<T> where T : IListItem, IPoolable
    {
        public ListItemFactory(IKernel kernel) : base(kernel)
        {
        }
    }
}
