/*
 * Contract whose single method returns mesh data for a tool.
 */
namespace Planet.Model.Map.Block.Builder
{
	public interface IHandBuilder
	{
		IMeshData BuildTool ();
	}
}
