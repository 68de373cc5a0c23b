/*
 * Mob entity that is initialized with an integer size.
 */
namespace Planet.Model.Entity
{
    public interface ISlimeMob : IMobEntity
    {
        void Initialize(int size);
    }
}
