using System.Collections.Generic;
using Ninject;
using Planet.Tools.Pool;

namespace Planet.View.Factory
{
    /// <summary>
    /// A pool over the kernel: Create reuses an object taken back by PutAll, and builds a new one
    /// through the kernel only when none is free.
    /// </summary>
    public class PoolableFactory<T> : IPoolableFactory<T> where T : IPoolable
    {
        private readonly List<T> _free = new List<T>();
        private readonly IKernel _kernel;
        private readonly List<T> _used = new List<T>();

        public PoolableFactory(IKernel kernel)
        {
            _kernel = kernel;
        }

        public T Create()
        {
            T item;
            if (_free.Count > 0)
            {
                item = _free[_free.Count - 1];
                _free.RemoveAt(_free.Count - 1);
            }
            else
            {
                item = _kernel.Get<T>();
            }
            _used.Add(item);
            item.OnGetFromPool();
            return item;
        }

        public void PutAll()
        {
            foreach (T item in _used)
            {
                item.OnPutToPool();
                _free.Add(item);
            }
            _used.Clear();
        }
    }
}
