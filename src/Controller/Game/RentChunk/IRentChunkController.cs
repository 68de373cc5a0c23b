/*
 * Declares an interactable contract for a chunk rental view. Show opens it with the central map
 * chunk, the player's chunk and rotation, and a flag for restoring selected chunks. The view
 * reports user choices back through its four events.
 */
namespace Planet.Controller.Game.RentChunk
{
    using System;
    using System.Collections.Generic;
    using Planet.Enums.View;
    using Planet.Model.Map;
    using Planet.Tools.Map;

    public interface IRentChunkController : IInteractableViewController
    {
        event Action ChunkListButtonClicked;

        event Action<long> GotoStoreSelected;

        /// <summary>
        /// Carries an int together with the list of Vector2i chunk positions chosen for rent.
        /// </summary>
        event Action<int, List<Vector2i>> RentChunksClicked;

        event Action<RentChunkWindowActionType, Vector2i> Closed;

        void Show(Vector2i centralMapChunkPosition, Vector2i playerChunkPosition, float playerRotation, bool restoreSelectedChunks);

        void UpdateRentPriceLegend();

        void RefreshChunkRentability(IChunk chunk);

        void ProcessRentChunkSucceededEvent();
    }
}
