namespace Planet.Model.Map.Block
{
	/// <summary>
	/// A block definition.
	/// </summary>
	public class Block
	{
	}
}
