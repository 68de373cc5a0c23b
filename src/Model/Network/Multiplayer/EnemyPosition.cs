/*
 * Plain value pairing a Unity rotation vector with a protocol map position.
 */
using protocol;
using UnityEngine;

namespace Planet.Model.Network.Multiplayer
{
	public struct EnemyPosition
	{
		public Vector3 Rotation;
		public pMapPosition Position;
	}
}
