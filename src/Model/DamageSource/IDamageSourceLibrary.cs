/*
 * Releasable lookup whose indexer returns the damage source for a protocol damage type.
 */
using Uniject.Interface;

namespace Planet.Model.DamageSource
{
    public interface IDamageSourceLibrary : IReleasable
    {
        IDamageSource this[protocol.pDamageType damageType] { get; }
    }
}
