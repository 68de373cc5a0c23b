using UnityEngine;

namespace Planet.Model.Entity
{
	/// <summary>
	/// The local player as seen in the world: where it faces.
	/// </summary>
	public interface IPlayer
	{
		Quaternion Rotation { get; }
	}
}
