/*
 * Tracks health for living entities and raises events when health changes or they fall; an egg map
 * entity sits alongside. DamageEntity subtracts through Health, so the change event fires before
 * the damage hook runs.
 */
using System;
using Planet.Model.Map;
using UnityEngine;

namespace Planet.Model.Entity
{
	public class EggEntity : MapEntity, IEggEntity
	{
		public EggEntity(IMap map) : base(map)
		{
		}
	}

	public abstract class LivingEntity : Entity, ILivingEntity
	{
		public event Action<int> EntityFalling;
		public event Action<int> HealthsChanged;
		private int _health;

		protected LivingEntity(IMap map) : base(map)
		{
		}

		public bool IsAlive { get { return _health > 0; } }

		public int Health
		{
			get { return _health; }
			set
			{
				// Equal values fire nothing, so zero damage notifies no listeners.
				if (_health == value)
					return;

				_health = value;
				OnHealthsChanged(value);
			}
		}

		public void DamageEntity(int damage)
		{
			Health -= damage;
			OnEntityDamaged();
		}

		protected virtual void OnEntityDamaged()
		{
		}

		public override void Fall(float fallBlockCount)
		{
			// Rounds up, so a fall of 2.3 blocks reports 3.
			OnEntityFalling(Mathf.CeilToInt(fallBlockCount));
		}

		private void OnEntityFalling(int fallBlockCount)
		{
			var handler = EntityFalling;
			if (handler != null)
				handler(fallBlockCount);
		}

		protected virtual void OnHealthsChanged(int value)
		{
			var handler = HealthsChanged;
			if (handler != null)
				handler(value);
		}
	}
}
