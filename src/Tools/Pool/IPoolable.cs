namespace Planet.Tools.Pool
{
    /// <summary>
    /// An object that a pool hands out and takes back to reuse.
    /// </summary>
    public interface IPoolable
    {
        void OnGetFromPool();

        void OnPutToPool();
    }
}
