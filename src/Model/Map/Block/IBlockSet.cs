/*
 * Contract for finding blocks by numeric id or by name, checking whether an id is present, and
 * exposing atlas resources.
 */
using Planet.Model.Atlas;

namespace Planet.Model.Map.Block
{
	public interface IBlockSet
	{
		Block this[int id] { get; }
		Block this[string name] { get; }
		int BlocksCount { get; }

		bool IsPresent(int id);

		IAtlasResources AtlasResources { get; }
	}
}
