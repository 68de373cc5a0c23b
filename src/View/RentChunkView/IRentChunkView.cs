/*
 * Interactable chunk-rental view: Init takes the central and player chunk positions, a look
 * radius, the player rotation, a flag to restore the selected chunks and a limit of chunks per
 * rent action; it exposes the selected chunks and raises chunk-list, rent, teleport and
 * unavailable-chunk events.
 */
using System;
using System.Collections.Generic;
using Planet.Enums.View;
using Planet.Model.Map;
using Planet.Tools.Map;

namespace Planet.View.RentChunkView
{
	public interface IRentChunkView : IInteractableView
	{
		event Action ChunkListButtonClicked;
		event Action RentButtonClicked;
		event Action<Vector2i> TeleportToChunk;
		event Action<ChunkRentStatus> UnavailableChunkClicked;

		List<IChunk> SelectedChunks { get; }
		
		void Init(Vector2i centralChunkPosition, int chunkletLookRadius, Vector2i playerChunkPosition, float playerRotation, bool restoreSelectedChunks, int maxChunksPerRentAction);
		void SetChunkRentable(IChunk chunk);
		void UpdateRentPriceLegend(long coinsAmount, bool reset = false);
	}
}
