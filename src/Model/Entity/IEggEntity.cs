namespace Planet.Model.Entity
{
	/// <summary>
	/// A thrown egg on the map.
	/// </summary>
	public interface IEggEntity : IMapEntity
	{
	}
}
