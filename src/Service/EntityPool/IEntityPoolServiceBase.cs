/*
 * A generic, releasable pool of map entity views of type T, keyed by long id. Callers initialize
 * it, check entity visibility at a position, clear entities for one chunk or the whole pool, and
 * toggle entity renderers. Entity lighting can be refreshed with a chunklet position or with no
 * argument.
 */
namespace Planet.Service.EntityPool
{
    using System.Collections.Generic;

    using Planet.Tools.Map;
    using Planet.View.Entity;

    using Uniject.Interface;

    /// <summary>
    /// T must be a reference type that implements IMapEntityView.
    /// </summary>
    public interface IEntityPoolServiceBase<T> : IReleasable where T : class, IMapEntityView
    {
        Dictionary<long, T> EntitiesPool { get; }

        bool EntityRenderersEnabled { get; }

        void CheckVisibilityEntity(Vector3i position, bool nearPlayer);

        void ClearChunkEntities(Vector2i chunkPosition);

        void ClearEntityPools();

        void EnableEntityRenderers(bool enable);

        void Initialize();

        void UpdateEntityLight(Vector3i chunkletPosition);

        void UpdateEntityLight();
    }
}
