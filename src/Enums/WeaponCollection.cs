/*
 * Maps integer ids to a WeaponType through one static dictionary, built once when the class is
 * first used. Several ids share each type, so an id identifies a weapon category rather than a
 * unique weapon.
 */
using System.Collections.Generic;
namespace Planet.Enums
{
    /// <summary>
    /// Holds no instance state and only carries the static WeaponTypes table.
    /// </summary>
    public class WeaponCollection
    {
        /// <summary>
        /// Keys run from 256 to 294 with gaps, such as 259, 260 and 263 to 266, so the indexer
        /// throws KeyNotFoundException for those and for any id outside the range, while
        /// TryGetValue just returns false. Shovel, PickAxe, Axe, Sword and Hoe each have five ids;
        /// for example 267, 268, 272, 276 and 283 all give Sword. Bow and Arrow have one id each.
        /// Each id must appear only once, because a repeated key makes the initializer throw during
        /// class initialization.
        /// </summary>
        public static readonly Dictionary<int, WeaponType> WeaponTypes = new Dictionary<int, WeaponType>
        {
            {
                256,
                WeaponType.Shovel
            },
            {
                257,
                WeaponType.PickAxe
            },
            {
                258,
                WeaponType.Axe
            },
            {
                261,
                WeaponType.Bow
            },
            {
                262,
                WeaponType.Arrow
            },
            {
                267,
                WeaponType.Sword
            },
            {
                268,
                WeaponType.Sword
            },
            {
                269,
                WeaponType.Shovel
            },
            {
                270,
                WeaponType.PickAxe
            },
            {
                271,
                WeaponType.Axe
            },
            {
                272,
                WeaponType.Sword
            },
            {
                273,
                WeaponType.Shovel
            },
            {
                274,
                WeaponType.PickAxe
            },
            {
                275,
                WeaponType.Axe
            },
            {
                276,
                WeaponType.Sword
            },
            {
                277,
                WeaponType.Shovel
            },
            {
                278,
                WeaponType.PickAxe
            },
            {
                279,
                WeaponType.Axe
            },
            {
                283,
                WeaponType.Sword
            },
            {
                284,
                WeaponType.Shovel
            },
            {
                285,
                WeaponType.PickAxe
            },
            {
                286,
                WeaponType.Axe
            },
            {
                290,
                WeaponType.Hoe
            },
            {
                291,
                WeaponType.Hoe
            },
            {
                292,
                WeaponType.Hoe
            },
            {
                293,
                WeaponType.Hoe
            },
            {
                294,
                WeaponType.Hoe
            }
        };
    }
}
