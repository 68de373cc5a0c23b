using Ninject;

namespace Planet.View
{
    /// <summary>
    /// Builds a new T through the kernel on each call.
    /// </summary>
    public class GenericFactory<T> : IGenericFactory<T>
    {
        private readonly IKernel _kernel;

        public GenericFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        public T Create()
        {
            return _kernel.Get<T>();
        }
    }
}
