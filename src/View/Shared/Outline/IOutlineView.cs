/*
 * Pooled, runtime-instantiated outline view that is attached to a target by setting an anchor
 * transform.
 */
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;

namespace Planet.View.Shared.Outline
{
    public interface IOutlineView : ITestableComponent, IPoolable, IRuntimeInstantiatedItem
    {
        void SetAnchor(ITransform transform);
    }
}
