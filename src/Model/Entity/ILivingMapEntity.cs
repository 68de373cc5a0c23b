/*
 * Map entity with a settable dead flag and an attack check that takes a byte chunk state.
 */
namespace Planet.Model.Entity
{
    public interface ILivingMapEntity : IMapEntity
    {
        bool Dead { get; set; }

        bool CanBeAttacked(byte playerChunkAttackMobAllowedState);
    }
}
