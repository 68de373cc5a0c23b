using System.Collections.Generic;
using Planet.Model.Map.Item;

namespace Planet.Tools.Potion {
	public class PotionEffect {

		public PotionEffect(byte potionId, int duration, byte amplifier) {
			PotionId = potionId;
			Duration = duration;
			Amplifier = amplifier;
			CurativeItems = new List<ItemStack>();
		}

		public byte PotionId { get; private set; }
		public int Duration { get; private set; }
		public byte Amplifier { get; private set; }
		public List<ItemStack> CurativeItems { get; private set; }

		/// <summary>
		/// Only a logged error on mismatched ids; the merge below still runs, so the caller must
		/// keep the ids equal.
		/// </summary>
		public void Combine(PotionEffect potionEffect) {
			if (PotionId != potionEffect.PotionId) {
				SLogger.LogError("This method should only be called for matching effects!");
			}

			// Set the duration to the longest one if the levels are the same, otherwise set it to the new one as long as the level is higher
			if (potionEffect.Amplifier > Amplifier) {
				// A stronger level always wins and takes its own duration, even if that is
				// shorter, e.g. level 2 for 100 replaces level 1 for 600.
				Amplifier = potionEffect.Amplifier;
				Duration = potionEffect.Duration;
			} else if (potionEffect.Amplifier == Amplifier && Duration < potionEffect.Duration) {
				Duration = potionEffect.Duration;
			}
		}

		public bool IsCurativeItem(ItemStack stack) {
			bool curativeItem = false;
			for (int i = 0; i < CurativeItems.Count; i++) {
				ItemStack item = CurativeItems[i];
				// The loop keeps going after a match; the result is only whether any match exists.
				if (item.IsItemEqual(stack)) {
					curativeItem = true;
				}
			}
			return curativeItem;
		}

		public string EffectName {
			get {
				// PotionId must be a valid index into PotionTypes.
				return Potion.PotionTypes[PotionId].Name;
			}
		}
	}
}
