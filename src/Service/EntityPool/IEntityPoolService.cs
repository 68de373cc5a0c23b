namespace Planet.Service.EntityPool
{
    /// <summary>
    /// The entities of the map that the client shows.
    /// </summary>
    public interface IEntityPoolService
    {
        void ClearEntityPools();
    }
}
