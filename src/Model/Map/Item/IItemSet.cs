/*
 * Contract for finding items by id or name, exposing every item and integer lists keyed by item
 * category.
 */
using System.Collections.Generic;
using Planet.Enums;

namespace Planet.Model.Map.Item
{
	public interface IItemSet
	{
		Item this[int id] { get; }
		Item this[string name] { get; }

		Item[] Items { get; }
		Dictionary<ItemCategory, List<int>> ItemsByCategories { get; }
	}
}
