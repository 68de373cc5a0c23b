/*
 * Defines a food item that stores only whether it is the wolf's favourite meat, and overrides
 * fixed offsets and scales for how it is drawn in hand, on enemies and as a built tool.
 */
using Planet.Model.Map.Block.Builder;
using UnityEngine;

namespace Planet.Model.Map.Item.Data
{
    public class ItemFood : Item
    {
        public ItemFood(short id, short healAmount, float saturationModifier, bool isWolfFavoriteMeat)
            : base(id)
        {
            IsWolfsFavoriteMeat = isWolfFavoriteMeat;
        }

        /// <summary>
        /// Set only in the constructor, because the private setter blocks later changes from
        /// outside.
        /// </summary>
        public bool IsWolfsFavoriteMeat { get; private set; }

        public override Vector3 DefaultBuildToolOffset
        {
            get { return new Vector3(0f, 0.5f, 0f); }
        }

        public ItemFood SetPotionEffect(byte potionId, int duration, byte amplifier, float probability)
        {
            return this;
        }

        public override Vector3 EnemyItemOffset
        {
            get { return new Vector3(0.0f, -0.64f, -0.15f); }
        }

        public override Vector3 HandViewItemCorrectionScale
        {
            // Scales the hand view by 1.5 on each axis, giving (1.5, 1.5, 1.5).
            get { return Vector3.one * 1.5f; }
        }

        public override Vector3 EnemyItemScale
        {
            // Draws the item at half size on each axis when an enemy holds it.
            get { return new Vector3(0.5f, 0.5f, 0.5f); }
        }
    }
}
