/*
 * Loads weapon meshes from Unity Resources once, in the constructor, and serves them by WeaponType
 * through a read-only indexer. Each lookup after construction reads the same cached dictionary, so
 * no asset is loaded per call.
 */
using System.Collections.Generic;
using Planet.Enums;
using UnityEngine;

namespace Planet.View.Entity
{
    public class WeaponModelFactory : IWeaponModelFactory
    {
        private readonly Dictionary<WeaponType, Mesh> _weaponMeshes;
        
        public WeaponModelFactory()
        {
            var weapons = new Dictionary<WeaponType, Mesh>();
            weapons.Add(
                WeaponType.Sword,
                Resources.Load<Mesh>("Weapon/sword")
            );
            weapons.Add(
                WeaponType.Axe,
                Resources.Load<Mesh>("Weapon/axe")
            );
            weapons.Add(
                WeaponType.PickAxe,
                Resources.Load<Mesh>("Weapon/pickaxe")
            );
            weapons.Add(
                WeaponType.Shovel,
                Resources.Load<Mesh>("Weapon/shovel")
            );
            weapons.Add(
                WeaponType.Hoe,
                Resources.Load<Mesh>("Weapon/hoe")
            );
            weapons.Add(
                WeaponType.Bow,
                Resources.Load<Mesh>("Weapon/bow")
            );
            // LoadAll returns every Mesh inside the bow asset, and indices 1 to 3 feed the three
            // bow step types, so that asset must hold at least four meshes or construction throws
            // IndexOutOfRangeException.
            weapons.Add(
                WeaponType.BowStepOne,
                Resources.LoadAll<Mesh>("Weapon/bow")[1]
            );
            weapons.Add(
                WeaponType.BowStepTwo,
                Resources.LoadAll<Mesh>("Weapon/bow")[2]
            );
            weapons.Add(
                WeaponType.BowStepThree,
                Resources.LoadAll<Mesh>("Weapon/bow")[3]
            );
            weapons.Add(
                WeaponType.Arrow,
                Resources.Load<Mesh>("Weapon/arrow")
            );
            
            _weaponMeshes = weapons;
        }

        /// <summary>
        /// A negative enum value yields null without touching the dictionary; any non-negative type
        /// must be one added in the constructor.
        /// </summary>
        public Mesh this[WeaponType type] => 
            (int)type >= 0 ? _weaponMeshes[type] : null;
    }
}
