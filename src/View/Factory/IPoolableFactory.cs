using Planet.Tools.Pool;

namespace Planet.View.Factory
{
    /// <summary>
    /// Hands out pooled objects; PutAll takes back every object it handed out.
    /// </summary>
    public interface IPoolableFactory<T> where T : IPoolable
    {
        T Create();

        void PutAll();
    }
}
