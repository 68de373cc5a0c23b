namespace Planet.Model.Map.Block
{
	/// <summary>
	/// A block definition, as the block set and the block data factory name it.
	/// </summary>
	public class Block
	{
	}
}
