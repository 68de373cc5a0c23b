/*
 * Base contract for a controller that owns an IView, shows it, reports whether it is shown, and
 * closes it.
 */
using Planet.View;
using Uniject.Interface;

namespace Planet.Controller
{
    public interface IViewController : IReleasable
    {
        IView View { get; }
        bool IsShown { get; }

        /// <summary>
        /// forcibly defaults to false, so a plain Close() is the non-forced close.
        /// </summary>
        void Close(bool forcibly = false);

        void ShowView();
    }
}
