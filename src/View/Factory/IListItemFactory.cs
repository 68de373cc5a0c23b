/*
 * Adds no members to the pooled factory; items must be list items and poolable.
 */
using Planet.Tools.Pool;
using Planet.View.Game.Shared.ListItem;

namespace Planet.View.Factory
{
    public interface IListItemFactory<T> : IPoolableFactory<T> where T : IListItem, IPoolable
    {
    }
}
