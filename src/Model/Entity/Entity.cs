using Planet.Model.Map;
using UnityEngine;

namespace Planet.Model.Entity
{
	public abstract class Entity : IEntity
	{
		protected Entity(IMap map)
		{
		}

		public Vector3 Position { get; set; }

		/// <summary>
		/// Only living entities react to a fall.
		/// </summary>
		public virtual void Fall(float fallBlockCount)
		{
		}
	}
}
