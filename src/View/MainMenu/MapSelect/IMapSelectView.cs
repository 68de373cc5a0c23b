/*
 * Interactable map-selection view built on a scroll view: Initialize takes an item count and the
 * current map type, centering on an item can be immediate, and events report presses, the centered
 * map type and readiness with a Vector2.
 */
using System;
using Planet.Enums;
using Planet.View.MainMenu.MapSelect.MapSelectItem;
using UnityEngine;

namespace Planet.View.MainMenu.MapSelect
{
	internal interface IMapSelectView : IInteractableView
	{
		event Action<bool> ButtonPressed;
		event Action<MapType> ChildCentered;
		event Action<Vector2> Ready;

		UIScrollView List { get; }

		void CenterOnChild(IMapSelectListItem item, MapType mapType, bool immediately);
		void Initialize(int count, MapType currentMapType);
		void Recenter();
	}
}
