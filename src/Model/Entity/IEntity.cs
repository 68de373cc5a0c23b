namespace Planet.Model.Entity
{
	using UnityEngine;

	/// <summary>
	/// Something that stands on the map at a position and can fall.
	/// </summary>
	public interface IEntity
	{
		Vector3 Position { get; set; }
	}
}
