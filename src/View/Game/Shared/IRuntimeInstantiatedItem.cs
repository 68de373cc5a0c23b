using Uniject;
using Uniject.Interface;

namespace Planet.View.Game.Shared
{
    /// <summary>
    /// An item built at runtime and placed under a parent.
    /// </summary>
    public interface IRuntimeInstantiatedItem : ITestableComponent, IReleasable
    {
    }
}
