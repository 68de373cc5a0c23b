using Planet.Model.Map;
using Planet.Model.Map.Item;

namespace Planet.Model.Entity
{
	/// <summary>
	/// A stack of items lying on the map until a player picks it up.
	/// </summary>
	public class DroppableItem : MapEntity, IDroppableItem
	{
		public DroppableItem(IMap map, ItemStack itemStack) : base(map)
		{
			ItemStack = itemStack;
		}

		public ItemStack ItemStack { get; set; }

		public Item Item
		{
			get { return ItemStack.Item; }
		}
	}
}
