/*
 * Mob entity that can be bred and has a settable hunger flag.
 */
namespace Planet.Model.Entity
{
    public interface IBreedableMobEntity : IMobEntity
    {
        bool IsHungry { get; set; }
    }
}
