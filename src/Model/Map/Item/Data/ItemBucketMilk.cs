/*
 * A drink item that only stacks to one; it keeps the drink build-tool offset but sets its own,
 * lower and larger, enemy item placement.
 */
using UnityEngine;

namespace Planet.Model.Map.Item.Data {
	public class ItemBucketMilk : ItemDrink {
		public ItemBucketMilk(short id) : base(id) {
			this.MaxStackSize = 1;
		}

		public override Vector3 DefaultBuildToolOffset {
			get { return new Vector3(0f, 0.5f, 0f); }
		}

		public override Vector3 EnemyItemOffset {
			get { return new Vector3(0f, -0.65f, -0.2f); }
		}

		public override Vector3 EnemyItemScale {
			// Uniform 0.7 scale, against 0.5 for a plain drink.
			get { return new Vector3(0.7f, 0.7f, 0.7f); }
		}
	}
}
