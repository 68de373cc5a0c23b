using System.Collections.Generic;
using Planet.View;
using Uniject.Interface;

namespace Planet.Controller
{
    /// <summary>
    /// Base of the controllers: shows and closes its view. Release hands back what the subclass adds
    /// (its view among them) for the caller to release.
    /// </summary>
    public abstract class ViewController : IViewController
    {
        private readonly IView _view;

        protected ViewController(IView view)
        {
            _view = view;
        }

        public IView View
        {
            get { return _view; }
        }

        public bool IsShown
        {
            get { return _view.IsShown; }
        }

        public virtual void Close(bool forcibly = false)
        {
            _view.Close();
        }

        public virtual void ShowView()
        {
            _view.Show();
        }

        public virtual IList<IReleasable> Release()
        {
            return new List<IReleasable>();
        }
    }
}
