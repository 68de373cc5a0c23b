/*
 * Cooked fish item that passes its healing, saturation and wolf-favourite settings to the fish
 * base, then maps variant keys 0 and 1 to a localized name and a string key.
 */
using System.Collections.Generic;
using Planet.Enums;

namespace Planet.Model.Map.Item.Data {
    // Cooked Fish

    public class ItemCookedFish : ItemFish {
        public ItemCookedFish(short id, short healAmount, float saturationModifier, bool isWolfFavoriteMeat)
            : base(id, healAmount, saturationModifier, isWolfFavoriteMeat) {
            // Set after the base constructor runs, so any table the base assigned is replaced
            // here.
            this.ItemFishInfos = new Dictionary<int, FishInfo>() {
                {0, new FishInfo(LangResources.Items.CookedFish, "cooked_fish")},
                {1, new FishInfo(LangResources.Items.CookedSalmon, "cooked_salmon")}
            };
        }
    }
}
