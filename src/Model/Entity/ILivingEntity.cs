/*
 * Entity with settable health, an alive flag, int-valued falling and health-change events, and a
 * method for applying damage.
 */
using System;

namespace Planet.Model.Entity
{
    public interface ILivingEntity : IEntity
    {
        int Health { get; set; }

        bool IsAlive { get; }

        event Action<int> EntityFalling;

        event Action<int> HealthsChanged;

        void DamageEntity(int damage);
    }
}
