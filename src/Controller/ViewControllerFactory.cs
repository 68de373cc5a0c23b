using Ninject;

namespace Planet.Controller
{
    /// <summary>
    /// Builds a view controller, with its view, through the kernel's bindings.
    /// </summary>
    public class ViewControllerFactory : IViewControllerFactory
    {
        private readonly IKernel _kernel;

        public ViewControllerFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        public T Get<T>() where T : IViewController
        {
            return _kernel.Get<T>();
        }
    }
}
