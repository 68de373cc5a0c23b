namespace Planet.Controller.Map
{
    using System;

    /// <summary>
    /// Builds and shows the map around the player, as far as the look radius in chunks.
    /// </summary>
    public interface IMapController
    {
        /// <summary>
        /// Raised once a map session (Destroy ends it), when every chunk within the look radius
        /// around the player is first ready.
        /// </summary>
        event Action InitialBuildChunksCompleted;

        /// <summary>
        /// Raised when every chunk that Rebuild asked for is ready.
        /// </summary>
        event Action<Planet.Enums.TeleportChunkLoadState> AllRequestedChunksLoaded;

        void SetLookRadius(int lookRadius);

        /// <summary>
        /// Subscribes the chunks within the look radius around the player.
        /// </summary>
        void Rebuild();

        /// <summary>
        /// Drops the map's chunks and stops waiting for any.
        /// </summary>
        void Destroy();
    }
}
