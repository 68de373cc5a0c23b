using System.Collections.Generic;
using Planet.Enums;
using protocol;
using Uniject.Interface;

namespace Planet.Model.DamageSource
{
    /// <summary>
    /// The death texts of each damage type, from the DeathMessage and PlayerDeadMessage sections
    /// of the texts, keyed by the type's name.
    /// </summary>
    public class DamageSourceLibrary : IDamageSourceLibrary
    {
        public IDamageSource this[pDamageType damageType]
        {
            get
            {
                return new DamageSource(LangResources.Get(damageType.ToString(), "DeathMessage"),
                    LangResources.Get(damageType.ToString(), "PlayerDeadMessage"));
            }
        }

        public IList<IReleasable> Release()
        {
            return new List<IReleasable>();
        }
    }
}
