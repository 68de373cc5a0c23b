/*
 * Particle variant that adds colouring driven by an integer metadata value.
 */
using Planet.Tools.Pool;
using Planet.View.Game.Shared;
using Uniject;
using Uniject.Interface;

namespace Planet.View.Particle
{
	public interface ISplashParticle : IParticle, ITestableComponent, IPoolable, IRuntimeInstantiatedItem, IReleasable
	{
		void SetColor(int metadata);
	}
}
