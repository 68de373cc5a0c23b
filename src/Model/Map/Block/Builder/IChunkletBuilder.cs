/*
 * Contract for building mesh data for a chunklet, handing the result to a callback instead of
 * returning it.
 */
using System;

namespace Planet.Model.Map.Block.Builder
{
	public interface IChunkletBuilder
	{
		void Build (IChunklet chunklet, Action<IMeshData, IChunklet, bool> callback, bool onlyLight = false, bool isPriority = false);
	}
}
