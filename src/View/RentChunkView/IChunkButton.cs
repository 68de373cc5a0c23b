/*
 * Chunk button for the rent view: Initialize places it in a container with a chunk position,
 * screen position and size, and it keeps rent status and selection; a click passes the button and
 * a long press passes its chunk position.
 */
using System;
using Planet.Enums.View;
using Planet.Model.Map;
using Planet.Tools.Map;
using Planet.View.Game.Shared;
using Uniject;
using UnityEngine;

namespace Planet.View.RentChunkView
{
	public interface IChunkButton : ITestableComponent, IRuntimeInstantiatedItem
	{
		event Action<IChunkButton> Clicked;
		event Action<Vector2i> LongPressed;
		ChunkRentStatus Rentability { get; set; }
		bool Selected { get; set; }
		void Initialize(ITransform buttonsContainer, Vector2i chunkPosition, Vector3 screeenPosition, float size);
	}
}
