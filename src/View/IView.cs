using Uniject;
using Uniject.Interface;

namespace Planet.View
{
    /// <summary>
    /// A screen part on its own GameObject that can be shown and closed.
    /// </summary>
    public interface IView : ITestableComponent, IReleasable
    {
        bool IsShown { get; }

        void Show();

        void Close();
    }
}
