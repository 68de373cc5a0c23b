/*
 * Pooled, runtime-instantiated list item for map selection; Initialize attaches it to a parent
 * transform with its map type and a scroll view, and SetSize sets its dimensions.
 */
using Planet.Tools.Pool;
using Planet.Enums;
using Planet.View.Game.Shared;
using Planet.View.Game.Shared.ListItem;
using Uniject;
using Uniject.Impl;
using Uniject.Interface;
using UnityEngine;

namespace Planet.View.MainMenu.MapSelect.MapSelectItem
{
	public interface IMapSelectListItem : IListItem, IPoolable, IRuntimeInstantiatedItem, IReleasable, ITestableComponent
	{
		void Initialize(UnityTransform parent, MapType value, UIScrollView uiScrollView);
		void SetSize(Vector2 size);
	}
}
