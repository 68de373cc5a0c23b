/*
 * Base drink item giving fixed vectors for the build-tool offset, enemy item offset and a uniform
 * half scale, overriding those of the general item class.
 */
using UnityEngine;
using Planet.Model.Map.Item;

namespace Planet.Model.Map.Item.Data {
	public class ItemDrink : global::Planet.Model.Map.Item.Item {
		public ItemDrink(short id) : base(id) {}

		public override Vector3 DefaultBuildToolOffset {
			get { return new Vector3(0f, 0.5f, 0f); }
		}

		public override Vector3 EnemyItemOffset {
			get { return new Vector3(0f, -0.64f, -0.15f); }
		}

		public override Vector3 EnemyItemScale {
			get { return new Vector3(.5f, .5f, .5f); }
		}
	}
}
