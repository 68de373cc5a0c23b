/*
 * Declares an empty service interface, which Starter binds to a null constant.
 */
namespace Planet.Service.ParticleGenerator
{
    public interface IParticleGeneratorService
    {
    }
}
