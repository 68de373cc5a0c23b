/*
 * Registers a fixed list of items in the constructor, giving each its name, and answers lookups by
 * id or name. An id lookup returns null for an unknown id instead of throwing. A name lookup scans
 * every item.
 */
namespace Planet.Model.Map.Item
{
    using System.Collections.Generic;
    using System.Linq;

    using Planet.Enums;
    using Planet.Model.Map.Item.Data;

    /// <summary>
    /// The blocks and items of the game, registered at their ids.
    /// </summary>
    public class ItemSet : IItemSet
    {
        private readonly Dictionary<int, Item> _items = new Dictionary<int, Item>();

        public ItemSet()
        {
            Add(new Item(1), "stone");
            Add(new Item(2), "grass");
            Add(new Item(3), "dirt");
            Add(new Item(4), "cobblestone");
            Add(new Item(5), "planks");
            Add(new Item(7), "bedrock");
            Add(new Item(15), "iron_ore");
            Add(new Item(17), "log");
            Add(new Item(54), "chest");
            Add(new Item(58), "workbench");
            Add(new Item(61), "furnace");
            Add(new Item(62), "lit_furnace");
            Add(new Item(263), "coal");
            Add(new Item(265), "iron_ingot");
            Add(new Item(280), "stick");
            Add(new ItemFood(260, 4, 0.3f, false), "apple");
            Add(new ItemFood(297, 5, 0.6f, false), "bread");
            Add(new ItemFood(319, 3, 0.3f, true), "porkchop");
            Add(new ItemFood(320, 8, 0.8f, true), "cooked_porkchop");
            Add(new ItemBucketMilk(335), "milk_bucket");
            Add(new ItemDrink(373), "drink");
        }

        public Item this[int id]
        {
            get
            {
                Item item;
                // With ItemStackFactory, an unknown id therefore gives a stack whose Item is null.
                return _items.TryGetValue(id, out item) ? item : null;
            }
        }

        public Item this[string name]
        {
            // This is a linear, case-sensitive scan that returns the first match, or null when no
            // item has that name.
            get { return _items.Values.FirstOrDefault(x => x.Name == name); }
        }

        public Item[] Items
        {
            // Builds a new array on each call, so changes to the array do not reach the set;
            // Dictionary does not promise an order.
            get { return _items.Values.ToArray(); }
        }

        public Dictionary<ItemCategory, List<int>> ItemsByCategories { get; } = new Dictionary<ItemCategory, List<int>>();

        private void Add(Item item, string name)
        {
            item.Name = name;
            // Name is set before the item is stored, and a repeated id makes Dictionary.Add throw.
            _items.Add(item.Id, item);
        }
    }
}
