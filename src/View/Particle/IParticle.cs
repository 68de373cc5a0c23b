/*
 * Pooled particle effect that exposes its particle systems, particle type, position and destroyed
 * state; its integer rotation can only be set.
 */
using Planet.Enums;
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.Particle
{
	public interface IParticle : ITestableComponent, IPoolable, IRuntimeInstantiatedItem, IReleasable
	{
		ParticleSystem[] ParticleSystems { get; }
		ParticleType ParticleType { get; }
		Vector3 Position { get; set; }

		int Rotation { set; }

		bool IsDestroyed { get; }
	}
}
