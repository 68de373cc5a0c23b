/*
 * Builds an atlas of a given type from zero or more materials.
 */
using Planet.Enums;
using UnityEngine;

namespace Planet.Model.Atlas
{
    public interface IAtlasFactory
    {
        IAtlas CreateAtlas(AtlasType atlasType, params Material[] materials);
    }
}
